/*
 * Tracks which one of nine cape items is equipped, saves the choice in PlayerPrefs as a
 * group/number pair, and shows it on screen. On Start the saved pair is read back and passed to
 * the matching toggle method. That method marks the item, moves the shared label onto it and
 * spawns a copy of its "image" child at the preview spot, and then the object deactivates itself.
 * Each public toggle method equips its item, or unequips it if it is already the equipped one. All
 * toggles rewrite the same flags, label, preview object and saved pair. Update's countdown on
 * buttonTime keeps toggles at least 0.2 seconds apart while the object is active.
 */
using UnityEngine;

public class EquipmentItem_CapeScript : MonoBehaviour
{
  /// <summary>
  /// Cooldown in seconds. A toggle acts only when this has counted down to zero or below.
  /// CheckInformation zeroes it, so the serialized starting value does not block restoring the
  /// saved cape.
  /// </summary>
  [SerializeField] private float buttonTime = 2f;

  /// <summary>
  /// One marker shared by all items. It is reparented under whichever item is equipped, and hidden
  /// and detached when none is.
  /// </summary>
  [SerializeField]  private GameObject equipmentItemLabel;
  /// <summary>
  /// The toggle methods index this from 0 to 8, so it needs at least nine entries. Each entry must
  /// have a direct child named "image" for equipping to work.
  /// </summary>
  [SerializeField] private GameObject[] equipmentItem;
  /// <summary>
  /// Equipped flags, indexed the same way as equipmentItem. Equipping clears all of them first, so
  /// at most one is true after any toggle.
  /// </summary>
  [SerializeField] private bool[] isEquipmentItem;

  /// <summary>
  /// Saved pair naming the equipped cape. Group 0 with number 0 to 5 maps to items 0 to 5, group 1
  /// with number 0 to 2 maps to items 6 to 8, and -1/-1 means nothing is equipped.
  /// </summary>
  public int nellCapeGroup;
  public int nellCapeNumber;

  [SerializeField] private Transform targetShowPosition;
  /// <summary>
  /// Preview copy currently shown under targetShowPosition. It is destroyed before a new one is
  /// made and when unequipping, so this component keeps only one alive at a time.
  /// </summary>
  [SerializeField] private GameObject showGameObject;

  private void Start()
  {
    // Restoring goes through the same toggle path as a press, so the label and preview are in
    // place before the object hides itself.
    CheckInformation();
    // Once the object is hidden Update stops, so after a cape is restored buttonTime stays at 0.2
    // until the object is shown again. That means presses in the first 0.2 seconds after reopening
    // are ignored.
    gameObject.SetActive(false);
  }

  /// <summary>
  /// Resets every flag. It runs just before one item is marked equipped, so the previously equipped
  /// item no longer reads as equipped.
  /// </summary>
  private void ClearBoolSet()
  {
    for (int i = 0; i < isEquipmentItem.Length; i++)
      isEquipmentItem[i] = false;
  }

  /// <summary>
  /// Reads the saved pair and calls the toggle for that item. PlayerPrefs.GetInt returns 0 for a
  /// missing key, so a first run lands on group 0, number 0 and equips the first item. A saved
  /// -1/-1, or any pair outside the mapped ranges, matches no branch and leaves everything
  /// unequipped. Example: group 1, number 2 calls equipmentItem09, which works on index 8.
  /// </summary>
  private void CheckInformation()
  {
    // （0 - 5）　（6 -　8）
    nellCapeGroup = PlayerPrefs.GetInt("nellCapeGroup");
    nellCapeNumber = PlayerPrefs.GetInt("nellCapeNumber");
    // Zeroing the cooldown lets the restoring toggle pass its buttonTime <= 0 check.
    buttonTime = 0f;
    // Restoring assumes the target flag is still false here. A toggle on an item that is already
    // flagged would unequip it instead.
    if (nellCapeGroup == 0)
    {
      if (nellCapeNumber == 0)
        equipmentItem01();
      if (nellCapeNumber == 1)
        equipmentItem02();
      if (nellCapeNumber == 2)
        equipmentItem03();
      if (nellCapeNumber == 3)
        equipmentItem04();
      if (nellCapeNumber == 4)
        equipmentItem05();
      if (nellCapeNumber == 5)
        equipmentItem06();
    }
    if (nellCapeGroup == 1)
    {
      if (nellCapeNumber == 0)
        equipmentItem07();
      if (nellCapeNumber == 1)
        equipmentItem08();
      if (nellCapeNumber == 2)
        equipmentItem09();
    }
  }

  private void Update()
  {
    // Counts down by elapsed seconds each frame with no lower bound, so the value goes negative.
    // Any value at or below zero lets the next toggle act.
    buttonTime -= 1f * Time.deltaTime;
  }

  /// <summary>
  /// Toggle for index 0 (group 0, number 0). When the cooldown is clear it restarts it, then equips
  /// the item if its flag is false or unequips it if the flag is true. Calls made during the
  /// cooldown do nothing. The other eight methods repeat this body with only the index and the
  /// saved pair changed.
  /// </summary>
  public void equipmentItem01()
  {
    if (buttonTime <= 0f)
    {
      // Restarting the cooldown here means two calls less than 0.2 seconds apart act only once
      // while the object is active.
      buttonTime = 0.2f;
      if (!isEquipmentItem[0])
      {
        equipmentItemLabel.SetActive(true);
        // Setting transform.parent keeps the world position, so the next line zeroes the local
        // position to place the label at the item's origin.
        equipmentItemLabel.transform.parent = equipmentItem[0].transform;
        equipmentItemLabel.transform.localPosition = new Vector3(0f, 0f, 0f);
        // Saved immediately so CheckInformation can restore this choice the next time Start runs.
        PlayerPrefs.SetInt("nellCapeGroup", 0);
        PlayerPrefs.SetInt("nellCapeNumber", 0);
        nellCapeGroup = 0;
        nellCapeNumber = 0;
        // Removes the previous item's preview before making this one. Destroy takes effect at the
        // end of the frame.
        if (showGameObject != null) Destroy(showGameObject);
        // Transform.Find with a plain name searches only direct children. The copy is made from
        // the item's child named "image" and placed at the target's world position.
        showGameObject = Instantiate(equipmentItem[0].transform.Find("image").gameObject, targetShowPosition.position, Quaternion.identity);
        showGameObject.transform.parent = targetShowPosition.transform;

        // Assigning the parent keeps the world scale by adjusting the local scale. Resetting it
        // here makes the preview take on the target's scale instead.
        showGameObject.transform.localScale = new Vector3(1f, 1f, 1f);

        // Clearing all flags and then setting this one keeps at most one item flagged as equipped.
        ClearBoolSet();
        isEquipmentItem[0] = true;
      }
      else if (isEquipmentItem[0])
      {
        // Unequip path: hides and detaches the shared label, saves -1/-1 so the next
        // CheckInformation matches no group, and removes the preview.
        equipmentItemLabel.SetActive(false);
        equipmentItemLabel.transform.parent = null;
        equipmentItemLabel.transform.localPosition = new Vector3(0f, 0f, 0f);
        PlayerPrefs.SetInt("nellCapeGroup", -1);
        PlayerPrefs.SetInt("nellCapeNumber", -1);
        nellCapeGroup = -1;
        nellCapeNumber = -1;
        if (showGameObject != null) Destroy(showGameObject);

        isEquipmentItem[0] = false;
      }
    }
    else if(buttonTime<0f)buttonTime = 0.2f;
  }
  /// <summary>
  /// Same toggle for index 1, saving group 0, number 1.
  /// </summary>
  public void equipmentItem02()
  {
    if (buttonTime <= 0f)
    {
      buttonTime = 0.2f;
      if (!isEquipmentItem[1])
      {
        equipmentItemLabel.SetActive(true);
        equipmentItemLabel.transform.parent = equipmentItem[1].transform;
        equipmentItemLabel.transform.localPosition = new Vector3(0f, 0f, 0f);
        PlayerPrefs.SetInt("nellCapeGroup", 0);
        PlayerPrefs.SetInt("nellCapeNumber", 1);
        nellCapeGroup = 0;
        nellCapeNumber = 1;
        if (showGameObject != null) Destroy(showGameObject);
        showGameObject = Instantiate(equipmentItem[1].transform.Find("image").gameObject, targetShowPosition.position, Quaternion.identity);
        showGameObject.transform.parent = targetShowPosition.transform;

        showGameObject.transform.localScale = new Vector3(1f, 1f, 1f);

        ClearBoolSet();
        isEquipmentItem[1] = true;
      }
      else if (isEquipmentItem[1])
      {
        equipmentItemLabel.SetActive(false);
        equipmentItemLabel.transform.parent = null;
        equipmentItemLabel.transform.localPosition = new Vector3(0f, 0f, 0f);
        PlayerPrefs.SetInt("nellCapeGroup", -1);
        PlayerPrefs.SetInt("nellCapeNumber", -1);
        nellCapeGroup = -1;
        nellCapeNumber = -1;
        if (showGameObject != null) Destroy(showGameObject);
        isEquipmentItem[1] = false;
      }
    }
    else if (buttonTime < 0f) buttonTime = 0.2f;
  }
  /// <summary>
  /// Same toggle for index 2, saving group 0, number 2.
  /// </summary>
  public void equipmentItem03()
  {
    if (buttonTime <= 0f)
    {
      buttonTime = 0.2f;
      if (!isEquipmentItem[2])
      {
        equipmentItemLabel.SetActive(true);
        equipmentItemLabel.transform.parent = equipmentItem[2].transform;
        equipmentItemLabel.transform.localPosition = new Vector3(0f, 0f, 0f);
        PlayerPrefs.SetInt("nellCapeGroup", 0);
        PlayerPrefs.SetInt("nellCapeNumber", 2);
        nellCapeGroup = 0;
        nellCapeNumber = 2;

        if (showGameObject != null) Destroy(showGameObject);
        showGameObject = Instantiate(equipmentItem[2].transform.Find("image").gameObject, targetShowPosition.position, Quaternion.identity);
        showGameObject.transform.parent = targetShowPosition.transform;

        showGameObject.transform.localScale = new Vector3(1f, 1f, 1f);

        ClearBoolSet();
        isEquipmentItem[2] = true;
      }
      else if (isEquipmentItem[2])
      {
        equipmentItemLabel.SetActive(false);
        equipmentItemLabel.transform.parent = null;
        equipmentItemLabel.transform.localPosition = new Vector3(0f, 0f, 0f);
        PlayerPrefs.SetInt("nellCapeGroup", -1);
        PlayerPrefs.SetInt("nellCapeNumber", -1);
        nellCapeGroup = -1;
        nellCapeNumber = -1;
        if (showGameObject != null) Destroy(showGameObject);

        isEquipmentItem[2] = false;
      }
    }
    else if (buttonTime < 0f) buttonTime = 0.2f;
  }
  /// <summary>
  /// Same toggle for index 3, saving group 0, number 3.
  /// </summary>
  public void equipmentItem04()
  {
    if (buttonTime <= 0f)
    {
      buttonTime = 0.2f;
      if (!isEquipmentItem[3])
      {
        equipmentItemLabel.SetActive(true);
        equipmentItemLabel.transform.parent = equipmentItem[3].transform;
        equipmentItemLabel.transform.localPosition = new Vector3(0f, 0f, 0f);
        PlayerPrefs.SetInt("nellCapeGroup", 0);
        PlayerPrefs.SetInt("nellCapeNumber", 3);
        nellCapeGroup = 0;
        nellCapeNumber = 3;
        if (showGameObject != null) Destroy(showGameObject);
        showGameObject = Instantiate(equipmentItem[3].transform.Find("image").gameObject, targetShowPosition.position, Quaternion.identity);
        showGameObject.transform.parent = targetShowPosition.transform;

        showGameObject.transform.localScale = new Vector3(1f, 1f, 1f);

        ClearBoolSet();
        isEquipmentItem[3] = true;
      }
      else if (isEquipmentItem[3])
      {
        equipmentItemLabel.SetActive(false);
        equipmentItemLabel.transform.parent = null;
        equipmentItemLabel.transform.localPosition = new Vector3(0f, 0f, 0f);
        PlayerPrefs.SetInt("nellCapeGroup", -1);
        PlayerPrefs.SetInt("nellCapeNumber", -1);
        nellCapeGroup = -1;
        nellCapeNumber = -1;
        if (showGameObject != null) Destroy(showGameObject);

        isEquipmentItem[3] = false;
      }
    }
    else if (buttonTime < 0f) buttonTime = 0.2f;
  }
  /// <summary>
  /// Same toggle for index 4, saving group 0, number 4.
  /// </summary>
  public void equipmentItem05()
  {
    if (buttonTime <= 0f)
    {
      buttonTime = 0.2f;
      if (!isEquipmentItem[4])
      {
        equipmentItemLabel.SetActive(true);
        equipmentItemLabel.transform.parent = equipmentItem[4].transform;
        equipmentItemLabel.transform.localPosition = new Vector3(0f, 0f, 0f);
        PlayerPrefs.SetInt("nellCapeGroup", 0);
        PlayerPrefs.SetInt("nellCapeNumber", 4);
        nellCapeGroup = 0;
        nellCapeNumber = 4;
        if (showGameObject != null) Destroy(showGameObject);
        showGameObject = Instantiate(equipmentItem[4].transform.Find("image").gameObject, targetShowPosition.position, Quaternion.identity);
        showGameObject.transform.parent = targetShowPosition.transform;

        showGameObject.transform.localScale = new Vector3(1f, 1f, 1f);

        ClearBoolSet();
        isEquipmentItem[4] = true;
      }
      else if (isEquipmentItem[4])
      {
        equipmentItemLabel.SetActive(false);
        equipmentItemLabel.transform.parent = null;
        equipmentItemLabel.transform.localPosition = new Vector3(0f, 0f, 0f);
        PlayerPrefs.SetInt("nellCapeGroup", -1);
        PlayerPrefs.SetInt("nellCapeNumber", -1);
        nellCapeGroup = -1;
        nellCapeNumber = -1;
        if (showGameObject != null) Destroy(showGameObject);

        isEquipmentItem[4] = false;
      }
    }
    else if (buttonTime < 0f) buttonTime = 0.2f;
  }
  /// <summary>
  /// Same toggle for index 5, saving group 0, number 5. This is the last item in group 0.
  /// </summary>
  public void equipmentItem06()
  {
    if (buttonTime <= 0f)
    {
      buttonTime = 0.2f;
      if (!isEquipmentItem[5])
      {
        equipmentItemLabel.SetActive(true);
        equipmentItemLabel.transform.parent = equipmentItem[5].transform;
        equipmentItemLabel.transform.localPosition = new Vector3(0f, 0f, 0f);
        PlayerPrefs.SetInt("nellCapeGroup", 0);
        PlayerPrefs.SetInt("nellCapeNumber", 5);
        nellCapeGroup = 0;
        nellCapeNumber = 5;
        if (showGameObject != null) Destroy(showGameObject);
        showGameObject = Instantiate(equipmentItem[5].transform.Find("image").gameObject, targetShowPosition.position, Quaternion.identity);
        showGameObject.transform.parent = targetShowPosition.transform;

        showGameObject.transform.localScale = new Vector3(1f, 1f, 1f);

        ClearBoolSet();
        isEquipmentItem[5] = true;
      }
      else if (isEquipmentItem[5])
      {
        equipmentItemLabel.SetActive(false);
        equipmentItemLabel.transform.parent = null;
        equipmentItemLabel.transform.localPosition = new Vector3(0f, 0f, 0f);
        PlayerPrefs.SetInt("nellCapeGroup", -1);
        PlayerPrefs.SetInt("nellCapeNumber", -1);
        nellCapeGroup = -1;
        nellCapeNumber = -1;
        if (showGameObject != null) Destroy(showGameObject);

        isEquipmentItem[5] = false;
      }
    }
    else if (buttonTime < 0f) buttonTime = 0.2f;
  }
  /// <summary>
  /// Same toggle for index 6, the first item of group 1, saved as group 1, number 0.
  /// CheckInformation's group 1 branch maps this pair back to this method.
  /// </summary>
  public void equipmentItem07()
  {
    if (buttonTime <= 0f)
    {
      buttonTime = 0.2f;
      if (!isEquipmentItem[6])
      {
        equipmentItemLabel.SetActive(true);
        equipmentItemLabel.transform.parent = equipmentItem[6].transform;
        equipmentItemLabel.transform.localPosition = new Vector3(0f, 0f, 0f);
        PlayerPrefs.SetInt("nellCapeGroup", 1);
        PlayerPrefs.SetInt("nellCapeNumber", 0);
        nellCapeGroup = 1;
        nellCapeNumber = 0;
        if (showGameObject != null) Destroy(showGameObject);
        showGameObject = Instantiate(equipmentItem[6].transform.Find("image").gameObject, targetShowPosition.position, Quaternion.identity);
        showGameObject.transform.parent = targetShowPosition.transform;

        showGameObject.transform.localScale = new Vector3(1f, 1f, 1f);

        ClearBoolSet();
        isEquipmentItem[6] = true;
      }
      else if (isEquipmentItem[6])
      {
        equipmentItemLabel.SetActive(false);
        equipmentItemLabel.transform.parent = null;
        equipmentItemLabel.transform.localPosition = new Vector3(0f, 0f, 0f);
        PlayerPrefs.SetInt("nellCapeGroup", -1);
        PlayerPrefs.SetInt("nellCapeNumber", -1);
        nellCapeGroup = -1;
        nellCapeNumber = -1;
        if (showGameObject != null) Destroy(showGameObject);

        isEquipmentItem[6] = false;
      }
    }
    else if (buttonTime < 0f) buttonTime = 0.2f;
  }
  /// <summary>
  /// Same toggle for index 7, saving group 1, number 1.
  /// </summary>
  public void equipmentItem08()
  {
    if (buttonTime <= 0f)
    {
      buttonTime = 0.2f;
      if (!isEquipmentItem[7])
      {
        equipmentItemLabel.SetActive(true);
        equipmentItemLabel.transform.parent = equipmentItem[7].transform;
        equipmentItemLabel.transform.localPosition = new Vector3(0f, 0f, 0f);
        PlayerPrefs.SetInt("nellCapeGroup", 1);
        PlayerPrefs.SetInt("nellCapeNumber", 1);
        nellCapeGroup = 1;
        nellCapeNumber = 1;
        if (showGameObject != null) Destroy(showGameObject);
        showGameObject = Instantiate(equipmentItem[7].transform.Find("image").gameObject, targetShowPosition.position, Quaternion.identity);
        showGameObject.transform.parent = targetShowPosition.transform;

        showGameObject.transform.localScale = new Vector3(1f, 1f, 1f);

        ClearBoolSet();
        isEquipmentItem[7] = true;
      }
      else if (isEquipmentItem[7])
      {
        equipmentItemLabel.SetActive(false);
        equipmentItemLabel.transform.parent = null;
        equipmentItemLabel.transform.localPosition = new Vector3(0f, 0f, 0f);
        PlayerPrefs.SetInt("nellCapeGroup", -1);
        PlayerPrefs.SetInt("nellCapeNumber", -1);
        nellCapeGroup = -1;
        nellCapeNumber = -1;
        if (showGameObject != null) Destroy(showGameObject);

        isEquipmentItem[7] = false;
      }
    }
    else if (buttonTime < 0f) buttonTime = 0.2f;
  }
  /// <summary>
  /// Same toggle for index 8, saving group 1, number 2. As the highest index used, it is why both
  /// arrays need at least nine entries.
  /// </summary>
  public void equipmentItem09()
  {
    if (buttonTime <= 0f)
    {
      buttonTime = 0.2f;
      if (!isEquipmentItem[8])
      {
        equipmentItemLabel.SetActive(true);
        equipmentItemLabel.transform.parent = equipmentItem[8].transform;
        equipmentItemLabel.transform.localPosition = new Vector3(0f, 0f, 0f);
        PlayerPrefs.SetInt("nellCapeGroup", 1);
        PlayerPrefs.SetInt("nellCapeNumber", 2);
        nellCapeGroup = 1;
        nellCapeNumber = 2;
        if (showGameObject != null) Destroy(showGameObject);
        showGameObject = Instantiate(equipmentItem[8].transform.Find("image").gameObject, targetShowPosition.position, Quaternion.identity);
        showGameObject.transform.parent = targetShowPosition.transform;

        showGameObject.transform.localScale = new Vector3(1f, 1f, 1f);

        ClearBoolSet();
        isEquipmentItem[8] = true;
      }
      else if (isEquipmentItem[8])
      {
        equipmentItemLabel.SetActive(false);
        equipmentItemLabel.transform.parent = null;
        equipmentItemLabel.transform.localPosition = new Vector3(0f, 0f, 0f);
        PlayerPrefs.SetInt("nellCapeGroup", -1);
        PlayerPrefs.SetInt("nellCapeNumber", -1);
        nellCapeGroup = -1;
        nellCapeNumber = -1;
        if (showGameObject != null) Destroy(showGameObject);

        isEquipmentItem[8] = false;
      }
    }
    else if (buttonTime < 0f) buttonTime = 0.2f;
  }
}
