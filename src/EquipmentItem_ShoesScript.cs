/*
 * Lets the player equip at most one of three shoes, or none, and keeps that choice in PlayerPrefs.
 * Unlike the pendants, the shoe is identified by the saved group (0, 1 or 2) while the number is
 * always 0. Each equipmentItem0N call toggles its shoe: equipping moves the shared label to that
 * button and shows a copy of its "image" child at targetShowPosition, and a repeat call unequips.
 * Start restores the saved shoe and then hides the panel. All toggles share one 0.2 s cooldown
 * that Update counts down.
 */
using UnityEngine;

public class EquipmentItem_ShoesScript : MonoBehaviour
{
    /// <summary>
    /// Shared marker, reparented under the equipped shoe's button, or hidden at the scene root when
    /// none is equipped.
    /// </summary>
    [SerializeField] private GameObject equipmentItemLabel;

    /// <summary>
    /// Buttons at indexes 0 to 2. Each must have a direct child named "image", because Find
    /// returning null makes the toggle throw.
    /// </summary>
    [SerializeField] private GameObject[] equipmentItem;

    /// <summary>
    /// Equipped flags parallel to equipmentItem. At most one is true because each equip clears all
    /// of them first.
    /// </summary>
    [SerializeField] private bool[] isEquipmentItem;

    /// <summary>
    /// Saved identity of the equipped shoe: 0, 1 or 2, or -1 when none is equipped.
    /// </summary>
    public int nellShoesGroup;

    /// <summary>
    /// Written as 0 for every shoe and -1 on unequip. CheckInformation requires 0 before restoring
    /// anything.
    /// </summary>
    public int nellShoesNumber;

    [SerializeField] private Transform targetShowPosition;

    [SerializeField] private GameObject showGameObject;

    /// <summary>
    /// Cooldown seconds. The default is replaced by 0 in CheckInformation.
    /// </summary>
    [SerializeField] private float buttonTime = 2f;
    /// <summary>
    /// Restores first, then deactivates. While the panel is inactive Update stops, so the cooldown
    /// pauses.
    /// </summary>
    void Start()
    {
        CheckInformation();

        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// Resets every flag so switching shoes leaves only the new one marked.
    /// </summary>
    void ClearBoolSet()
    {
        for (int i = 0; i < isEquipmentItem.Length; i++)
        {
            isEquipmentItem[i] = false;
        }
    }

    /// <summary>
    /// Subtracts elapsed seconds. A 0.2 reset needs about 12 frames at 60 fps to reach 0 again.
    /// </summary>
    void Update()
    {
        buttonTime -= 1f * Time.deltaTime;
    }

    /// <summary>
    /// Missing keys read as 0, so a fresh save has group 0 and number 0 and equips shoe 0. A stored
    /// group of 2 with number 0 calls equipmentItem03. Group -1 matches none of the three checks.
    /// </summary>
    void CheckInformation()
    {
        nellShoesGroup = PlayerPrefs.GetInt("nellShoesGroup");

        nellShoesNumber = PlayerPrefs.GetInt("nellShoesNumber");

        // Lets the restoring call pass the buttonTime <= 0 gate.
        buttonTime = 0f;

        if (nellShoesGroup == 0)
        {
            if (nellShoesNumber == 0)
            {
                equipmentItem01();
            }
        }
        if (nellShoesGroup == 1)
        {
            if (nellShoesNumber == 0)
            {
                equipmentItem02();
            }
        }
        if (nellShoesGroup == 2)
        {
            if (nellShoesNumber == 0)
            {
                equipmentItem03();
            }
        }
    }

    /// <summary>
    /// Toggles shoe 0. equipmentItem02 and 03 differ only in the index and the group value they
    /// save.
    /// </summary>
    public void equipmentItem01()
    {
        if (buttonTime <= 0)
        {
            // Restarts the cooldown, so presses in the next 0.2 s are ignored.
            buttonTime = 0.2f;
            if (!isEquipmentItem[0])
            {
                equipmentItemLabel.SetActive(true);

                equipmentItemLabel.transform.parent = equipmentItem[0].transform;

                equipmentItemLabel.transform.localPosition = new Vector3(0f, 0f, 0f);

                PlayerPrefs.SetInt("nellShoesGroup", 0);

                PlayerPrefs.SetInt("nellShoesNumber", 0);

                this.nellShoesGroup = 0;

                this.nellShoesNumber = 0;

                if (showGameObject != null)
                {
                    Destroy(showGameObject);
                }

                // The clone is placed at the target's world position, then parented, which keeps
                // that position. Its localScale is then reset to 1 so it inherits the target's
                // scale.
                showGameObject = Instantiate(equipmentItem[0].transform.Find("image").gameObject, targetShowPosition.position, Quaternion.identity);

                showGameObject.transform.parent = targetShowPosition.transform;

                showGameObject.transform.localScale = new Vector3(1, 1, 1);

                // Clears all flags before marking this shoe, so the shoe equipped before loses its
                // mark.
                ClearBoolSet();

                isEquipmentItem[0] = true;
            }
            else if (isEquipmentItem[0])
            {
                equipmentItemLabel.SetActive(false);

                equipmentItemLabel.transform.parent = null;

                equipmentItemLabel.transform.localPosition = new Vector3(0f, 0f, 0f);

                // Storing -1 means the next CheckInformation restores no shoe.
                PlayerPrefs.SetInt("nellShoesGroup", -1);

                PlayerPrefs.SetInt("nellShoesNumber", -1);

                this.nellShoesGroup = -1;

                this.nellShoesNumber = -1;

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
    /// Same toggle for shoe 1, saving group 1.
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

                PlayerPrefs.SetInt("nellShoesGroup", 1);

                PlayerPrefs.SetInt("nellShoesNumber", 0);

                this.nellShoesGroup = 1;

                this.nellShoesNumber = 0;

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

                PlayerPrefs.SetInt("nellShoesGroup", -1);

                PlayerPrefs.SetInt("nellShoesNumber", -1);

                this.nellShoesGroup = -1;

                this.nellShoesNumber = -1;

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

    /// <summary>
    /// Same toggle for shoe 2, saving group 2. This needs at least three array entries.
    /// </summary>
    public void equipmentItem03()
    {
        if (buttonTime <= 0)
        {
            buttonTime = 0.2f;
            if (!isEquipmentItem[2])
            {
                equipmentItemLabel.SetActive(true);

                equipmentItemLabel.transform.parent = equipmentItem[2].transform;

                equipmentItemLabel.transform.localPosition = new Vector3(0f, 0f, 0f);

                PlayerPrefs.SetInt("nellShoesGroup", 2);

                PlayerPrefs.SetInt("nellShoesNumber", 0);

                this.nellShoesGroup = 2;

                this.nellShoesNumber = 0;

                if (showGameObject != null)
                {
                    Destroy(showGameObject);
                }

                showGameObject = Instantiate(equipmentItem[2].transform.Find("image").gameObject, targetShowPosition.position, Quaternion.identity);

                showGameObject.transform.parent = targetShowPosition.transform;

                showGameObject.transform.localScale = new Vector3(1, 1, 1);

                ClearBoolSet();

                isEquipmentItem[2] = true;
            }
            else if (isEquipmentItem[2])
            {
                equipmentItemLabel.SetActive(false);

                equipmentItemLabel.transform.parent = null;

                equipmentItemLabel.transform.localPosition = new Vector3(0f, 0f, 0f);

                PlayerPrefs.SetInt("nellShoesGroup", -1);

                PlayerPrefs.SetInt("nellShoesNumber", -1);

                this.nellShoesGroup = -1;

                this.nellShoesNumber = -1;

                if (showGameObject != null)
                {
                    Destroy(showGameObject);
                }

                isEquipmentItem[2] = false;
            }
        }
        else if (buttonTime < 0)
        {
            buttonTime = 0.2f;
        }
    }
}
