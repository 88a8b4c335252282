/*
 * Lets the player equip at most one of five pendants, or none, and keeps that choice in
 * PlayerPrefs between sessions. Each public equipmentItem0N method is a toggle. The first call
 * equips that pendant, moves the shared label under its button and shows a copy of the button's
 * "image" child at targetShowPosition. A second call on the equipped pendant unequips it. Start
 * restores the saved pendant by calling the matching toggle once, then hides the panel. All
 * toggles share one cooldown timer, which Update counts down, so presses closer together than 0.2
 * s are ignored.
 */
using UnityEngine;

public class EquipmentItem_PendantsScript : MonoBehaviour
{
    /// <summary>
    /// One marker object shared by all pendants. It is parented to whichever button is equipped,
    /// and hidden and moved to the scene root when nothing is equipped.
    /// </summary>
    [SerializeField] private GameObject equipmentItemLabel;

    /// <summary>
    /// Buttons indexed 0 to 4, so at least five entries are needed. Each needs a direct child named
    /// "image": Transform.Find returns null otherwise, and the toggle then throws a
    /// NullReferenceException.
    /// </summary>
    [SerializeField] private GameObject[] equipmentItem;

    /// <summary>
    /// Equipped flags parallel to equipmentItem, also read at indexes 0 to 4. Every equip runs
    /// ClearBoolSet before setting its own flag, so at most one entry is true.
    /// </summary>
    [SerializeField] private bool[] isEquipmentItem;

    /// <summary>
    /// Saved group: equipping writes 0 and unequipping writes -1. CheckInformation only acts when
    /// this is 0.
    /// </summary>
    public int nellPendantsGroup;

    /// <summary>
    /// Index of the equipped pendant, 0 to 4, or -1 when none is equipped.
    /// </summary>
    public int nellPendantsNumber;

    [SerializeField] private Transform targetShowPosition;

    /// <summary>
    /// The displayed copy. Each equip and each unequip destroys it first, so at most one copy
    /// exists under targetShowPosition.
    /// </summary>
    [SerializeField] private GameObject showGameObject;

    /// <summary>
    /// Cooldown in seconds. The initial 2 is overwritten with 0 by CheckInformation before any
    /// press can happen.
    /// </summary>
    [SerializeField] private float buttonTime = 2f;
    /// <summary>
    /// The restore must run before SetActive(false), because an inactive object gets no Update. The
    /// cooldown therefore stays frozen while the panel is hidden and resumes when it is shown
    /// again.
    /// </summary>
    void Start()
    {
        CheckInformation();

        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// Marks every pendant as not equipped, keeping the one-selection rule when switching directly
    /// from one pendant to another.
    /// </summary>
    void ClearBoolSet()
    {
        for (int i = 0; i < isEquipmentItem.Length; i++)
        {
            isEquipmentItem[i] = false;
        }
    }

    /// <summary>
    /// PlayerPrefs.GetInt returns 0 for a missing key. On a first run group 0 and number 0 are
    /// read, so pendant 0 is equipped by default. After an unequip both are -1, so no branch
    /// matches and nothing is equipped.
    /// </summary>
    void CheckInformation()
    {
        nellPendantsGroup = PlayerPrefs.GetInt("nellPendantsGroup");

        nellPendantsNumber = PlayerPrefs.GetInt("nellPendantsNumber");

        // Clears the gate so the restoring toggle call below is not swallowed by the cooldown.
        // That call then sets the timer to 0.2.
        buttonTime = 0f;

        if (nellPendantsGroup == 0)
        {
            if (nellPendantsNumber == 0)
            {
                equipmentItem01();
            }

            if (nellPendantsNumber == 1)
            {
                equipmentItem02();
            }

            if (nellPendantsNumber == 2)
            {
                equipmentItem03();
            }

            if (nellPendantsNumber == 3)
            {
                equipmentItem04();
            }

            if (nellPendantsNumber == 4)
            {
                equipmentItem05();
            }
        }
    }

    /// <summary>
    /// Counts the cooldown down in real seconds. At 60 fps each frame subtracts about 0.0167, so a
    /// 0.2 reset reaches 0 after roughly 12 frames.
    /// </summary>
    void Update()
    {
        buttonTime -= 1f * Time.deltaTime;
    }

    /// <summary>
    /// Toggles pendant 0. Pressing a different pendant while this one is equipped switches straight
    /// to it, because that pendant's flag is false. equipmentItem02 to 05 repeat this body with
    /// only the index and the saved number changed.
    /// </summary>
    public void equipmentItem01()
    {
        if (buttonTime <= 0)
        {
            // Restarts the cooldown, so further presses during the next 0.2 s do nothing.
            buttonTime = 0.2f;
            if (!isEquipmentItem[0])
            {
                equipmentItemLabel.SetActive(true);

                // The label is reparented first and then given local position zero, so it sits at
                // the button's origin whatever its previous parent was.
                equipmentItemLabel.transform.parent = equipmentItem[0].transform;

                equipmentItemLabel.transform.localPosition = new Vector3(0f, 0f, 0f);

                // Persists the choice immediately so the next Start restores this pendant.
                PlayerPrefs.SetInt("nellPendantsGroup", 0);

                PlayerPrefs.SetInt("nellPendantsNumber", 0);

                this.nellPendantsGroup = 0;

                this.nellPendantsNumber = 0;

                if (showGameObject != null)
                {
                    Destroy(showGameObject);
                }

                // The clone is created at the target's world position. Assigning parent afterwards
                // keeps that world position, and resetting localScale to 1 makes the clone take on
                // the target's scale.
                showGameObject = Instantiate(equipmentItem[0].transform.Find("image").gameObject, targetShowPosition.position, Quaternion.identity);

                showGameObject.transform.parent = targetShowPosition.transform;

                showGameObject.transform.localScale = new Vector3(1, 1, 1);

                // The flags are cleared before this pendant's flag is set. In the reverse order
                // this pendant's own flag would be wiped as well.
                ClearBoolSet();

                isEquipmentItem[0] = true;
            }
            else if (isEquipmentItem[0])
            {
                equipmentItemLabel.SetActive(false);

                // With no parent, the following zero localPosition places the hidden label at the
                // world origin.
                equipmentItemLabel.transform.parent = null;

                equipmentItemLabel.transform.localPosition = new Vector3(0f, 0f, 0f);

                // Storing -1 makes the next CheckInformation match no branch, so the empty slot
                // survives a restart.
                PlayerPrefs.SetInt("nellPendantsGroup", -1);

                PlayerPrefs.SetInt("nellPendantsNumber", -1);

                this.nellPendantsGroup = -1;

                this.nellPendantsNumber = -1;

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
    /// Same toggle for pendant 1, saving number 1.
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

                PlayerPrefs.SetInt("nellPendantsGroup", 0);

                PlayerPrefs.SetInt("nellPendantsNumber", 1);

                this.nellPendantsGroup = 0;

                this.nellPendantsNumber = 1;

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

                PlayerPrefs.SetInt("nellPendantsGroup", -1);

                PlayerPrefs.SetInt("nellPendantsNumber", -1);

                this.nellPendantsGroup = -1;

                this.nellPendantsNumber = -1;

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
    /// Same toggle for pendant 2, saving number 2.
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

                PlayerPrefs.SetInt("nellPendantsGroup", 0);

                PlayerPrefs.SetInt("nellPendantsNumber", 2);

                this.nellPendantsGroup = 0;

                this.nellPendantsNumber = 2;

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

                PlayerPrefs.SetInt("nellPendantsGroup", -1);

                PlayerPrefs.SetInt("nellPendantsNumber", -1);

                this.nellPendantsGroup = -1;

                this.nellPendantsNumber = -1;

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

    /// <summary>
    /// Same toggle for pendant 3, saving number 3.
    /// </summary>
    public void equipmentItem04()
    {
        if (buttonTime <= 0)
        {
            buttonTime = 0.2f;
            if (!isEquipmentItem[3])
            {
                equipmentItemLabel.SetActive(true);

                equipmentItemLabel.transform.parent = equipmentItem[3].transform;

                equipmentItemLabel.transform.localPosition = new Vector3(0f, 0f, 0f);

                PlayerPrefs.SetInt("nellPendantsGroup", 0);

                PlayerPrefs.SetInt("nellPendantsNumber", 3);

                this.nellPendantsGroup = 0;

                this.nellPendantsNumber = 3;

                if (showGameObject != null)
                {
                    Destroy(showGameObject);
                }

                showGameObject = Instantiate(equipmentItem[3].transform.Find("image").gameObject, targetShowPosition.position, Quaternion.identity);

                showGameObject.transform.parent = targetShowPosition.transform;

                showGameObject.transform.localScale = new Vector3(1, 1, 1);

                ClearBoolSet();

                isEquipmentItem[3] = true;
            }
            else if (isEquipmentItem[3])
            {
                equipmentItemLabel.SetActive(false);

                equipmentItemLabel.transform.parent = null;

                equipmentItemLabel.transform.localPosition = new Vector3(0f, 0f, 0f);

                PlayerPrefs.SetInt("nellPendantsGroup", -1);

                PlayerPrefs.SetInt("nellPendantsNumber", -1);

                this.nellPendantsGroup = -1;

                this.nellPendantsNumber = -1;

                if (showGameObject != null)
                {
                    Destroy(showGameObject);
                }

                isEquipmentItem[3] = false;
            }
        }
        else if (buttonTime < 0)
        {
            buttonTime = 0.2f;
        }
    }

    /// <summary>
    /// Same toggle for pendant 4. This is the highest index, so both arrays need at least five
    /// entries.
    /// </summary>
    public void equipmentItem05()
    {
        if (buttonTime <= 0)
        {
            buttonTime = 0.2f;
            if (!isEquipmentItem[4])
            {
                equipmentItemLabel.SetActive(true);

                equipmentItemLabel.transform.parent = equipmentItem[4].transform;

                equipmentItemLabel.transform.localPosition = new Vector3(0f, 0f, 0f);

                PlayerPrefs.SetInt("nellPendantsGroup", 0);

                PlayerPrefs.SetInt("nellPendantsNumber", 4);

                this.nellPendantsGroup = 0;

                this.nellPendantsNumber = 4;

                if (showGameObject != null)
                {
                    Destroy(showGameObject);
                }

                showGameObject = Instantiate(equipmentItem[4].transform.Find("image").gameObject, targetShowPosition.position, Quaternion.identity);

                showGameObject.transform.parent = targetShowPosition.transform;

                showGameObject.transform.localScale = new Vector3(1, 1, 1);

                ClearBoolSet();

                isEquipmentItem[4] = true;
            }
            else if (isEquipmentItem[4])
            {
                equipmentItemLabel.SetActive(false);

                equipmentItemLabel.transform.parent = null;

                equipmentItemLabel.transform.localPosition = new Vector3(0f, 0f, 0f);

                PlayerPrefs.SetInt("nellPendantsGroup", -1);

                PlayerPrefs.SetInt("nellPendantsNumber", -1);

                this.nellPendantsGroup = -1;

                this.nellPendantsNumber = -1;

                if (showGameObject != null)
                {
                    Destroy(showGameObject);
                }

                isEquipmentItem[4] = false;
            }
        }
        else if (buttonTime < 0)
        {
            buttonTime = 0.2f;
        }
    }
}
