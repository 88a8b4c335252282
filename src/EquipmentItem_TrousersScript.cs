/*
 * Lets the player equip at most one of two trousers, or none, and persists the choice in
 * PlayerPrefs. The saved group (0 or 1) identifies the trousers and the number is always 0. Each
 * equipmentItem0N toggles its trousers, moving the shared label and showing a copy of the button's
 * "image" child at targetShowPosition. Start restores the saved trousers and then hides the panel.
 * A shared cooldown, counted down by Update, ignores presses within 0.2 s of the previous one.
 */
using UnityEngine;

public class EquipmentItem_TrousersScript : MonoBehaviour
{
    /// <summary>
    /// Shared marker that follows the equipped trousers' button and is hidden when none is
    /// equipped.
    /// </summary>
    [SerializeField] private GameObject equipmentItemLabel;

    /// <summary>
    /// Two buttons at indexes 0 and 1, each needing a direct child named "image".
    /// </summary>
    [SerializeField] private GameObject[] equipmentItem;

    /// <summary>
    /// At most one flag is true, since each equip clears all of them first.
    /// </summary>
    [SerializeField] private bool[] isEquipmentItem;

    /// <summary>
    /// 0 or 1 for the equipped trousers, -1 for none.
    /// </summary>
    public int nellTrousersGroup;

    public int nellTrousersNumber;

    [SerializeField] private Transform targetShowPosition;

    [SerializeField] private GameObject showGameObject;

    [SerializeField] private float buttonTime = 2f;
    /// <summary>
    /// Restores before deactivating. The cooldown then stays paused until the panel is active
    /// again.
    /// </summary>
    void Start()
    {
        CheckInformation();

        this.gameObject.SetActive(false);
    }

    void ClearBoolSet()
    {
        for (int i = 0; i < isEquipmentItem.Length; i++)
        {
            isEquipmentItem[i] = false;
        }
    }

    void Update()
    {
        buttonTime -= 1f * Time.deltaTime;
    }

    /// <summary>
    /// An unset key reads as 0, so a new save equips trousers 0. After an unequip, group -1 matches
    /// neither check.
    /// </summary>
    void CheckInformation()
    {
        nellTrousersGroup = PlayerPrefs.GetInt("nellTrousersGroup");

        nellTrousersNumber = PlayerPrefs.GetInt("nellTrousersNumber");

        // Opens the gate for the restoring call, which then sets the timer to 0.2.
        buttonTime = 0f;

        if (nellTrousersGroup == 0)
        {
            if (nellTrousersNumber == 0)
            {
                equipmentItem01();
            }
        }
        if (nellTrousersGroup == 1)
        {
            if (nellTrousersNumber == 0)
            {
                equipmentItem02();
            }
        }
    }

    /// <summary>
    /// Toggles trousers 0: equips when unflagged, including switching from trousers 1, and unequips
    /// when already flagged. equipmentItem02 repeats this with index 1 and group 1.
    /// </summary>
    public void equipmentItem01()
    {
        if (buttonTime <= 0)
        {
            buttonTime = 0.2f;
            if (!isEquipmentItem[0])
            {
                equipmentItemLabel.SetActive(true);

                equipmentItemLabel.transform.parent = equipmentItem[0].transform;

                equipmentItemLabel.transform.localPosition = new Vector3(0f, 0f, 0f);

                PlayerPrefs.SetInt("nellTrousersGroup", 0);

                PlayerPrefs.SetInt("nellTrousersNumber", 0);

                this.nellTrousersGroup = 0;

                this.nellTrousersNumber = 0;

                if (showGameObject != null)
                {
                    Destroy(showGameObject);
                }

                // Created at the target's world position and then parented, which keeps that
                // position. Its scale is reset to 1 so it follows the target's scale.
                showGameObject = Instantiate(equipmentItem[0].transform.Find("image").gameObject, targetShowPosition.position, Quaternion.identity);

                showGameObject.transform.parent = targetShowPosition.transform;

                showGameObject.transform.localScale = new Vector3(1, 1, 1);

                // Clearing before setting keeps this item's own flag and drops the other's.
                ClearBoolSet();

                isEquipmentItem[0] = true;
            }
            else if (isEquipmentItem[0])
            {
                equipmentItemLabel.SetActive(false);

                equipmentItemLabel.transform.parent = null;

                equipmentItemLabel.transform.localPosition = new Vector3(0f, 0f, 0f);

                // Storing -1 makes the slot restore as empty on the next load.
                PlayerPrefs.SetInt("nellTrousersGroup", -1);

                PlayerPrefs.SetInt("nellTrousersNumber", -1);

                this.nellTrousersGroup = -1;

                this.nellTrousersNumber = -1;

                if (showGameObject != null)
                {
                    Destroy(showGameObject);
                }

                isEquipmentItem[0] = false;
            }
        }
        else if (buttonTime < 0)
        {
            buttonTime = 0.2f;
        }
    }

    /// <summary>
    /// Same toggle for trousers 1, saving group 1 and number 0.
    /// </summary>
    public void equipmentItem02()
    {
        if (buttonTime <= 0)
        {
            buttonTime = 0.2f;
            if (!isEquipmentItem[1])
            {
                equipmentItemLabel.SetActive(true);

                equipmentItemLabel.transform.parent = equipmentItem[1].transform;

                equipmentItemLabel.transform.localPosition = new Vector3(0f, 0f, 0f);

                PlayerPrefs.SetInt("nellTrousersGroup", 1);

                PlayerPrefs.SetInt("nellTrousersNumber", 0);

                this.nellTrousersGroup = 1;

                this.nellTrousersNumber = 0;

                if (showGameObject != null)
                {
                    Destroy(showGameObject);
                }

                showGameObject = Instantiate(equipmentItem[1].transform.Find("image").gameObject, targetShowPosition.position, Quaternion.identity);

                showGameObject.transform.parent = targetShowPosition.transform;

                showGameObject.transform.localScale = new Vector3(1, 1, 1);

                ClearBoolSet();

                isEquipmentItem[1] = true;
            }
            else if (isEquipmentItem[1])
            {
                equipmentItemLabel.SetActive(false);

                equipmentItemLabel.transform.parent = null;

                equipmentItemLabel.transform.localPosition = new Vector3(0f, 0f, 0f);

                PlayerPrefs.SetInt("nellTrousersGroup", -1);

                PlayerPrefs.SetInt("nellTrousersNumber", -1);

                this.nellTrousersGroup = -1;

                this.nellTrousersNumber = -1;

                if (showGameObject != null)
                {
                    Destroy(showGameObject);
                }

                isEquipmentItem[1] = false;
            }
        }
        else if (buttonTime < 0)
        {
            buttonTime = 0.2f;
        }
    }
}
