/*
 * Keeps a single outfit choice among eleven slots. Each public equipmentItemNN method toggles one
 * entry of equipmentItem: it moves the shared label under that slot, saves a group and number pair
 * to PlayerPrefs, and replaces the preview under targetShowPosition with a clone of the slot's
 * "image" child. Start reads the saved pair, calls the matching method to restore that selection,
 * then deactivates the object. Update counts buttonTime down, and every toggle method acts only
 * once it has reached zero, then resets it to 0.2 seconds so quick repeat calls are dropped.
 * Deselecting writes -1 to both keys and removes the label and the preview.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.SceneManagement;

public class EquipmentItem_ClotherScript : MonoBehaviour
{
    /// <summary>
    /// Cooldown in seconds between accepted toggles. Update subtracts frame time, and each
    /// equipmentItemNN method acts only at or below zero. The serialized value 2 never gates
    /// anything, because CheckInformation sets it to 0 before the first selection.
    /// </summary>
    [SerializeField]
    private float buttonTime = 2;

    /// <summary>
    /// One marker shared by all slots. It is reparented under whichever slot is selected and is
    /// hidden and detached when none is.
    /// </summary>
    [SerializeField]
    private GameObject equipmentItemLabel;
    /// <summary>
    /// Slots in toggle order: index 0 is driven by equipmentItem01 and index 10 by equipmentItem11.
    /// Each slot needs a child named "image", which is cloned as the preview.
    /// </summary>
    [SerializeField]
    private GameObject[] equipmentItem;

    /// <summary>
    /// One flag per slot, read to decide whether a call selects or deselects. ClearBoolSet runs
    /// before a flag is set, so at most one flag is true after a selection. The array needs at
    /// least 11 entries, because equipmentItem11 indexes 10.
    /// </summary>
    [SerializeField]
    private bool[] isEquipmentItem;

    /// <summary>
    /// Mirrors the "nellClotherGroup" PlayerPrefs key. Slots 0-2 use group 0, slots 3-7 group 1,
    /// and slots 8, 9 and 10 groups 2, 3 and 4. -1 means nothing is selected.
    /// </summary>
    public int nellClotherGroup;
    /// <summary>
    /// Mirrors "nellClotherNumber", the position within the group: 0-2 in group 0, 0-4 in group 1,
    /// and only 0 in groups 2-4.
    /// </summary>
    public int nellClotherNumber;


    /// <summary>
    /// Parent for the preview clone. The clone is spawned at this transform's world position and
    /// then attached to it.
    /// </summary>
    [SerializeField]
    private Transform targetShowPosition;
    /// <summary>
    /// The current preview clone. It is destroyed before a new one is made and on deselect, so at
    /// most one clone from this script stays parented here.
    /// </summary>
    [SerializeField]
    private GameObject showGameObject;

    /// <summary>
    /// Restores the saved choice first and hides the object afterwards. Update is not called on an
    /// inactive object, so buttonTime stays frozen at 0.2 until the object is shown again and then
    /// runs down from there.
    /// </summary>
    void Start()
    {
        CheckInformation();

        gameObject.SetActive(false);
    }
    /// <summary>
    /// Clears only the flags. The label and the preview are handled by the calling toggle method.
    /// </summary>
    private void ClearBoolSet()
    {
        for (int i = 0; i < isEquipmentItem.Length; i++)
        {
            isEquipmentItem[i] = false;
        }
    }
    void Update()
    {
        // Frame-rate independent countdown. At 60 fps, deltaTime is about 0.0167, so the 0.2 set
        // by a toggle drops to zero or below after about 12 frames. The value keeps going negative
        // while idle, which still passes the <= 0 gate.
        buttonTime -= 1 * Time.deltaTime;


    }
    /// <summary>
    /// PlayerPrefs.GetInt returns 0 for a missing key, so on first launch the pair reads as 0/0 and
    /// slot 0 gets selected. A saved -1 pair, or any combination not listed below, matches no
    /// branch, and nothing is selected.
    /// </summary>
    private void CheckInformation()
    {
        nellClotherGroup = PlayerPrefs.GetInt("nellClotherGroup");
        nellClotherNumber = PlayerPrefs.GetInt("nellClotherNumber");

        // Zeroing the cooldown lets the restoring call pass the buttonTime <= 0 gate straight
        // away. For that call to select rather than deselect, the slot's serialized flag must
        // start false.
        buttonTime = 0f;

        // Group 0, number 0, 1 or 2 maps to slots 0, 1 or 2. For example, a saved pair of 0/2
        // calls equipmentItem03.
        if (nellClotherGroup == 0)
        {
            if (nellClotherNumber == 0)
            {
                equipmentItem01();
            }
            else if (nellClotherNumber == 1)
            {
                equipmentItem02();
            }
            else if (nellClotherNumber == 2)
            {
                equipmentItem03();
            }
        }

        // Group 1, numbers 0-4 map to slots 3-7. For example, a saved pair of 1/3 calls
        // equipmentItem07, which toggles slot 6.
        if (nellClotherGroup == 1)
        {
            if (nellClotherNumber == 0)
            {
                equipmentItem04();
            }
            else if (nellClotherNumber == 1)
            {
                equipmentItem05();
            }
            else if (nellClotherNumber == 2)
            {
                equipmentItem06();
            }
            else if (nellClotherNumber == 3)
            {
                equipmentItem07();
            }
            else if (nellClotherNumber == 4)
            {
                equipmentItem08();
            }

        }

        // Groups 2, 3 and 4 each hold one item, number 0, mapped to slots 8, 9 and 10.
        if (nellClotherGroup == 2)
        {
            if (nellClotherNumber == 0)
            {
                equipmentItem09();
            }

        }
        if (nellClotherGroup == 3)
        {
            if (nellClotherNumber == 0)
            {
                equipmentItem10();
            }

        }
        if (nellClotherGroup == 4)
        {
            if (nellClotherNumber == 0)
            {
                equipmentItem11();
            }

        }

    }

    //服飾
    public void equipmentItem01()
    {
        // Slot 0, saved as group 0 number 0. Inside the cooldown gate, the call selects the slot
        // if its flag is false and deselects it if true, so calling it twice past the cooldown
        // returns the slot to unselected.
        if (buttonTime <= 0)
        {
            // Restarting the cooldown first means any further call in the next 0.2 seconds is
            // ignored, whichever branch runs.
            buttonTime = 0.2f;
            if (isEquipmentItem[0] == false)
            {
                equipmentItemLabel.SetActive(true);
                // Setting transform.parent keeps the world position. The next line zeroes the
                // local position, which snaps the label onto the slot's origin.
                equipmentItemLabel.transform.parent = equipmentItem[0].transform;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);


                // Saved before the preview is built, so the stored pair changes even if the slot
                // lacks an "image" child and the Instantiate line below throws.
                PlayerPrefs.SetInt("nellClotherGroup", 0);
                PlayerPrefs.SetInt("nellClotherNumber", 0);
                nellClotherGroup = 0;
                nellClotherNumber = 0;

                // Destroy takes effect at the end of the frame, so the old clone and the new one
                // coexist briefly within this frame.
                if (showGameObject != null)
                {
                    Destroy(showGameObject);
                }
                // Find searches only direct children by name. If the slot has no "image" child,
                // Find returns null, and reading .gameObject throws before anything below runs.
                showGameObject = Instantiate(equipmentItem[0].transform.Find("image").gameObject,
                    targetShowPosition.transform.position, Quaternion.identity);
                showGameObject.transform.parent = targetShowPosition.transform;
                // Parenting kept the clone's world scale by adjusting its localScale. Resetting it
                // to 1 makes the clone match targetShowPosition's scale instead.
                showGameObject.transform.localScale = new Vector3(1, 1, 1);



                // The order matters: clearing after the assignment below would also wipe the new
                // flag.
                ClearBoolSet();

                isEquipmentItem[0] = true;

            }
            else if (isEquipmentItem[0] == true)
            {
                // Deselect branch, reached when this slot is the selected one.
                equipmentItemLabel.SetActive(false);
                // Detaching to the root makes localPosition a world position, so zeroing it parks
                // the hidden label at the world origin.
                equipmentItemLabel.transform.parent = null;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);

                // A -1 pair matches no branch in CheckInformation, so the next Start restores
                // nothing.
                PlayerPrefs.SetInt("nellClotherGroup", -1);
                PlayerPrefs.SetInt("nellClotherNumber", -1);
                nellClotherGroup = -1;
                nellClotherNumber = -1;

                // With no selection, the preview is removed and nothing replaces it.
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
    public void equipmentItem02()
    {
        // Slot 1, saved as group 0 number 1. The same select and deselect steps as
        // equipmentItem01.
        if (buttonTime <= 0)
        {
            buttonTime = 0.2f;
            if (isEquipmentItem[1] == false)
            {
                equipmentItemLabel.SetActive(true);
                equipmentItemLabel.transform.parent = equipmentItem[1].transform;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);

                PlayerPrefs.SetInt("nellClotherGroup", 0);
                PlayerPrefs.SetInt("nellClotherNumber", 1);
                nellClotherGroup = 0;
                nellClotherNumber = 1;


                if (showGameObject != null)
                {
                    Destroy(showGameObject);
                }
                // Clones slot 1's "image" child. The preview it replaces may come from any other
                // slot.
                showGameObject = Instantiate(equipmentItem[1].transform.Find("image").gameObject,
                    targetShowPosition.transform.position, Quaternion.identity);
                showGameObject.transform.parent = targetShowPosition.transform;
                showGameObject.transform.localScale = new Vector3(1, 1, 1);





                // Clears whichever slot was selected before, so switching from slot 0 to slot 1
                // leaves only flag 1 set.
                ClearBoolSet();

                isEquipmentItem[1] = true;
            }
            else if (isEquipmentItem[1] == true)
            {
                equipmentItemLabel.SetActive(false);
                equipmentItemLabel.transform.parent = null;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);

                PlayerPrefs.SetInt("nellClotherGroup", -1);
                PlayerPrefs.SetInt("nellClotherNumber", -1);
                nellClotherGroup = -1;
                nellClotherNumber = -1;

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
    public void equipmentItem03()
    {
        // Slot 2, saved as group 0 number 2, the last item of group 0.
        if (buttonTime <= 0)
        {
            buttonTime = 0.2f;
            if (isEquipmentItem[2] == false)
            {
                equipmentItemLabel.SetActive(true);
                equipmentItemLabel.transform.parent = equipmentItem[2].transform;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);

                PlayerPrefs.SetInt("nellClotherGroup", 0);
                PlayerPrefs.SetInt("nellClotherNumber", 2);
                nellClotherGroup = 0;
                nellClotherNumber = 2;

                if (showGameObject != null)
                {
                    Destroy(showGameObject);
                }
                // Same precondition: slot 2 needs a direct child named "image".
                showGameObject = Instantiate(equipmentItem[2].transform.Find("image").gameObject,
                    targetShowPosition.transform.position, Quaternion.identity);
                showGameObject.transform.parent = targetShowPosition.transform;
                showGameObject.transform.localScale = new Vector3(1, 1, 1);





                ClearBoolSet();

                isEquipmentItem[2] = true;
            }
            else if (isEquipmentItem[2] == true)
            {
                equipmentItemLabel.SetActive(false);
                equipmentItemLabel.transform.parent = null;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);

                // Deselecting any slot writes the same -1 pair, so the stored value does not
                // record which slot was cleared.
                PlayerPrefs.SetInt("nellClotherGroup", -1);
                PlayerPrefs.SetInt("nellClotherNumber", -1);
                nellClotherGroup = -1;
                nellClotherNumber = -1;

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
    public void equipmentItem04()
    {
        // Slot 3, the first item of group 1, saved as group 1 number 0. Number restarts at 0 here,
        // so the number alone does not identify a slot.
        if (buttonTime <= 0)
        {
            buttonTime = 0.2f;
            if (isEquipmentItem[3] == false)
            {
                equipmentItemLabel.SetActive(true);
                equipmentItemLabel.transform.parent = equipmentItem[3].transform;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);

                // A pair of 1/0 is what CheckInformation maps back to this method.
                PlayerPrefs.SetInt("nellClotherGroup", 1);
                PlayerPrefs.SetInt("nellClotherNumber", 0);
                nellClotherGroup = 1;
                nellClotherNumber = 0;

                if (showGameObject != null)
                {
                    Destroy(showGameObject);
                }
                showGameObject = Instantiate(equipmentItem[3].transform.Find("image").gameObject,
                    targetShowPosition.transform.position, Quaternion.identity);
                showGameObject.transform.parent = targetShowPosition.transform;
                showGameObject.transform.localScale = new Vector3(1, 1, 1);





                ClearBoolSet();

                isEquipmentItem[3] = true;
            }
            else if (isEquipmentItem[3] == true)
            {
                equipmentItemLabel.SetActive(false);
                equipmentItemLabel.transform.parent = null;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);

                PlayerPrefs.SetInt("nellClotherGroup", -1);
                PlayerPrefs.SetInt("nellClotherNumber", -1);
                nellClotherGroup = -1;
                nellClotherNumber = -1;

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
    /// Slot 4, saved as group 1 number 1.
    /// </summary>
    public void equipmentItem05()
    {
        if (buttonTime <= 0)
        {
            buttonTime = 0.2f;
            if (isEquipmentItem[4] == false)
            {
                equipmentItemLabel.SetActive(true);
                equipmentItemLabel.transform.parent = equipmentItem[4].transform;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);

                PlayerPrefs.SetInt("nellClotherGroup", 1);
                PlayerPrefs.SetInt("nellClotherNumber", 1);
                nellClotherGroup = 1;
                nellClotherNumber = 1;

                if (showGameObject != null)
                {
                    Destroy(showGameObject);
                }
                showGameObject = Instantiate(equipmentItem[4].transform.Find("image").gameObject,
                    targetShowPosition.transform.position, Quaternion.identity);
                showGameObject.transform.parent = targetShowPosition.transform;
                showGameObject.transform.localScale = new Vector3(1, 1, 1);





                // The flags are a single selection across all 11 slots, not per group, so
                // selecting this slot also clears any flag in group 0.
                ClearBoolSet();

                isEquipmentItem[4] = true;
            }
            else if (isEquipmentItem[4] == true)
            {
                equipmentItemLabel.SetActive(false);
                equipmentItemLabel.transform.parent = null;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);

                PlayerPrefs.SetInt("nellClotherGroup", -1);
                PlayerPrefs.SetInt("nellClotherNumber", -1);
                nellClotherGroup = -1;
                nellClotherNumber = -1;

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
    /// <summary>
    /// Slot 5, saved as group 1 number 2.
    /// </summary>
    public void equipmentItem06()
    {
        if (buttonTime <= 0)
        {
            buttonTime = 0.2f;
            if (isEquipmentItem[5] == false)
            {
                equipmentItemLabel.SetActive(true);
                equipmentItemLabel.transform.parent = equipmentItem[5].transform;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);

                PlayerPrefs.SetInt("nellClotherGroup", 1);
                PlayerPrefs.SetInt("nellClotherNumber", 2);
                nellClotherGroup = 1;
                nellClotherNumber = 2;

                if (showGameObject != null)
                {
                    Destroy(showGameObject);
                }
                // The clone is spawned at the target's world position with no rotation, then
                // parented below.
                showGameObject = Instantiate(equipmentItem[5].transform.Find("image").gameObject,
                    targetShowPosition.transform.position, Quaternion.identity);
                showGameObject.transform.parent = targetShowPosition.transform;
                showGameObject.transform.localScale = new Vector3(1, 1, 1);





                ClearBoolSet();

                isEquipmentItem[5] = true;
            }
            else if (isEquipmentItem[5] == true)
            {
                equipmentItemLabel.SetActive(false);
                equipmentItemLabel.transform.parent = null;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);

                PlayerPrefs.SetInt("nellClotherGroup", -1);
                PlayerPrefs.SetInt("nellClotherNumber", -1);
                nellClotherGroup = -1;
                nellClotherNumber = -1;

                if (showGameObject != null)
                {
                    Destroy(showGameObject);
                }

                isEquipmentItem[5] = false;
            }
        }
        else if (buttonTime < 0)
        {
            buttonTime = 0.2f;
        }
    }
    /// <summary>
    /// Slot 6, saved as group 1 number 3.
    /// </summary>
    public void equipmentItem07()
    {
        if (buttonTime <= 0)
        {
            buttonTime = 0.2f;
            if (isEquipmentItem[6] == false)
            {
                equipmentItemLabel.SetActive(true);
                equipmentItemLabel.transform.parent = equipmentItem[6].transform;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);

                PlayerPrefs.SetInt("nellClotherGroup", 1);
                PlayerPrefs.SetInt("nellClotherNumber", 3);
                nellClotherGroup = 1;
                nellClotherNumber = 3;

                if (showGameObject != null)
                {
                    Destroy(showGameObject);
                }
                showGameObject = Instantiate(equipmentItem[6].transform.Find("image").gameObject,
                    targetShowPosition.transform.position, Quaternion.identity);
                showGameObject.transform.parent = targetShowPosition.transform;
                showGameObject.transform.localScale = new Vector3(1, 1, 1);





                // Clears the previous slot's flag. The label has already been moved above, so the
                // old slot is left with neither flag nor label.
                ClearBoolSet();

                isEquipmentItem[6] = true;
            }
            else if (isEquipmentItem[6] == true)
            {
                equipmentItemLabel.SetActive(false);
                equipmentItemLabel.transform.parent = null;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);

                PlayerPrefs.SetInt("nellClotherGroup", -1);
                PlayerPrefs.SetInt("nellClotherNumber", -1);
                nellClotherGroup = -1;
                nellClotherNumber = -1;

                if (showGameObject != null)
                {
                    Destroy(showGameObject);
                }

                isEquipmentItem[6] = false;
            }
        }
        else if (buttonTime < 0)
        {
            buttonTime = 0.2f;
        }
    }
    /// <summary>
    /// Slot 7, saved as group 1 number 4, the last item of group 1.
    /// </summary>
    public void equipmentItem08()
    {
        if (buttonTime <= 0)
        {
            buttonTime = 0.2f;
            if (isEquipmentItem[7] == false)
            {
                equipmentItemLabel.SetActive(true);
                equipmentItemLabel.transform.parent = equipmentItem[7].transform;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);

                // The pair 1/4 is the highest number CheckInformation recognises.
                PlayerPrefs.SetInt("nellClotherGroup", 1);
                PlayerPrefs.SetInt("nellClotherNumber", 4);
                nellClotherGroup = 1;
                nellClotherNumber = 4;

                if (showGameObject != null)
                {
                    Destroy(showGameObject);
                }
                showGameObject = Instantiate(equipmentItem[7].transform.Find("image").gameObject,
                    targetShowPosition.transform.position, Quaternion.identity);
                showGameObject.transform.parent = targetShowPosition.transform;
                showGameObject.transform.localScale = new Vector3(1, 1, 1);





                ClearBoolSet();

                isEquipmentItem[7] = true;
            }
            else if (isEquipmentItem[7] == true)
            {
                equipmentItemLabel.SetActive(false);
                equipmentItemLabel.transform.parent = null;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);

                PlayerPrefs.SetInt("nellClotherGroup", -1);
                PlayerPrefs.SetInt("nellClotherNumber", -1);
                nellClotherGroup = -1;
                nellClotherNumber = -1;

                if (showGameObject != null)
                {
                    Destroy(showGameObject);
                }

                isEquipmentItem[7] = false;
            }
        }
        else if (buttonTime < 0)
        {
            buttonTime = 0.2f;
        }
    }
    /// <summary>
    /// Slot 8, saved as group 2 number 0. Besides the outfit keys, this toggle also writes the tail
    /// keys.
    /// </summary>
    public void equipmentItem09()
    {
        if (buttonTime <= 0)
        {
            buttonTime = 0.2f;
            if (isEquipmentItem[8] == false)
            {

                equipmentItemLabel.SetActive(true);
                equipmentItemLabel.transform.parent = equipmentItem[8].transform;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);

                PlayerPrefs.SetInt("nellClotherGroup", 2);
                PlayerPrefs.SetInt("nellClotherNumber", 0);
                // Selecting this slot stores tail group 1 number 0. It is the only slot here that
                // writes a nonzero tail group.
                PlayerPrefs.SetInt("nellTailGroup", 1);
                PlayerPrefs.SetInt("nellTailNumber", 0);

                nellClotherGroup = 2;
                nellClotherNumber = 0;

                if (showGameObject != null)
                {
                    Destroy(showGameObject);
                }
                showGameObject = Instantiate(equipmentItem[8].transform.Find("image").gameObject,
                    targetShowPosition.transform.position, Quaternion.identity);
                showGameObject.transform.parent = targetShowPosition.transform;
                showGameObject.transform.localScale = new Vector3(1, 1, 1);





                ClearBoolSet();

                isEquipmentItem[8] = true;
            }
            else if (isEquipmentItem[8] == true)
            {
                equipmentItemLabel.SetActive(false);
                equipmentItemLabel.transform.parent = null;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);

                PlayerPrefs.SetInt("nellClotherGroup", -1);
                PlayerPrefs.SetInt("nellClotherNumber", -1);
                // Deselecting resets both tail keys to 0, unlike the outfit keys, which become -1.
                PlayerPrefs.SetInt("nellTailGroup", 0);
                PlayerPrefs.SetInt("nellTailNumber", 0);
                nellClotherGroup = -1;
                nellClotherNumber = -1;

                if (showGameObject != null)
                {
                    Destroy(showGameObject);
                }

                isEquipmentItem[8] = false;
            }
        }
        else if (buttonTime < 0)
        {
            buttonTime = 0.2f;
        }
    }
    /// <summary>
    /// Slot 9, saved as group 3 number 0.
    /// </summary>
    public void equipmentItem10()
    {
        if (buttonTime <= 0)
        {
            buttonTime = 0.2f;
            if (isEquipmentItem[9] == false)
            {
                equipmentItemLabel.SetActive(true);
                equipmentItemLabel.transform.parent = equipmentItem[9].transform;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);

                PlayerPrefs.SetInt("nellClotherGroup", 3);
                PlayerPrefs.SetInt("nellClotherNumber", 0);
                // Selecting this slot writes tail 0/0, which also overrides the 1/0 pair that slot
                // 8 may have stored.
                PlayerPrefs.SetInt("nellTailGroup", 0);
                PlayerPrefs.SetInt("nellTailNumber", 0);
                nellClotherGroup = 3;
                nellClotherNumber = 0;

                if (showGameObject != null)
                {
                    Destroy(showGameObject);
                }
                showGameObject = Instantiate(equipmentItem[9].transform.Find("image").gameObject,
                    targetShowPosition.transform.position, Quaternion.identity);
                showGameObject.transform.parent = targetShowPosition.transform;
                showGameObject.transform.localScale = new Vector3(1, 1, 1);





                ClearBoolSet();

                isEquipmentItem[9] = true;
            }
            else if (isEquipmentItem[9] == true)
            {
                equipmentItemLabel.SetActive(false);
                equipmentItemLabel.transform.parent = null;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);

                PlayerPrefs.SetInt("nellClotherGroup", -1);
                PlayerPrefs.SetInt("nellClotherNumber", -1);
                // Deselecting writes tail 0/0 as well, so for this slot the tail keys end at 0/0
                // either way.
                PlayerPrefs.SetInt("nellTailGroup", 0);
                PlayerPrefs.SetInt("nellTailNumber", 0);
                nellClotherGroup = -1;
                nellClotherNumber = -1;

                if (showGameObject != null)
                {
                    Destroy(showGameObject);
                }

                isEquipmentItem[9] = false;
            }
        }
        else if (buttonTime < 0)
        {
            buttonTime = 0.2f;
        }
    }
    /// <summary>
    /// Slot 10, saved as group 4 number 0. It indexes 10, the highest index used in both arrays.
    /// </summary>
    public void equipmentItem11()
    {
        if (buttonTime <= 0)
        {
            buttonTime = 0.2f;
            if (isEquipmentItem[10] == false)
            {
                equipmentItemLabel.SetActive(true);
                equipmentItemLabel.transform.parent = equipmentItem[10].transform;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);

                PlayerPrefs.SetInt("nellClotherGroup", 4);
                PlayerPrefs.SetInt("nellClotherNumber", 0);
                // Like slot 9, selecting this slot sets tail 0/0.
                PlayerPrefs.SetInt("nellTailGroup", 0);
                PlayerPrefs.SetInt("nellTailNumber", 0);
                nellClotherGroup = 4;
                nellClotherNumber = 0;

                if (showGameObject != null)
                {
                    Destroy(showGameObject);
                }
                showGameObject = Instantiate(equipmentItem[10].transform.Find("image").gameObject,
                    targetShowPosition.transform.position, Quaternion.identity);
                showGameObject.transform.parent = targetShowPosition.transform;
                showGameObject.transform.localScale = new Vector3(1, 1, 1);





                ClearBoolSet();

                isEquipmentItem[10] = true;
            }
            else if (isEquipmentItem[10] == true)
            {
                equipmentItemLabel.SetActive(false);
                equipmentItemLabel.transform.parent = null;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);

                PlayerPrefs.SetInt("nellClotherGroup", -1);
                PlayerPrefs.SetInt("nellClotherNumber", -1);
                // Deselecting also leaves tail 0/0, and then marks the outfit as none with -1.
                PlayerPrefs.SetInt("nellTailGroup", 0);
                PlayerPrefs.SetInt("nellTailNumber", 0);
                nellClotherGroup = -1;
                nellClotherNumber = -1;

                if (showGameObject != null)
                {
                    Destroy(showGameObject);
                }

                isEquipmentItem[10] = false;
            }
        }
        else if (buttonTime < 0)
        {
            buttonTime = 0.2f;
        }
    }
}
