/*
 * Face counterpart of the outfit selector, with a single toggle, equipmentItem01, for slot 0. It
 * uses the same cooldown, shared label, PlayerPrefs pair and preview clone, stored under the
 * "nellFaceGroup" and "nellFaceNumber" keys. Start restores the saved choice and then hides the
 * object.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.SceneManagement;

public class EquipmentItem_FaceScript : MonoBehaviour
{
    [SerializeField]
    private float buttonTime = 2;

    [SerializeField]
    private GameObject equipmentItemLabel;
    [SerializeField]
    private GameObject[] equipmentItem;

    [SerializeField]
    private bool[] isEquipmentItem;

    public int nellFaceGroup;
    public int nellFaceNumber;


    [SerializeField]
    private Transform targetShowPosition;
    [SerializeField]
    private GameObject showGameObject;


    void Start()
    {
        CheckInformation();

        gameObject.SetActive(false);
    }
    private void ClearBoolSet()
    {
        for (int i = 0; i < isEquipmentItem.Length; i++)
        {
            isEquipmentItem[i] = false;
        }
    }
    private void CheckInformation()
    {
        nellFaceGroup = PlayerPrefs.GetInt("nellFaceGroup");
        nellFaceNumber = PlayerPrefs.GetInt("nellFaceNumber");

        // Zeroing the cooldown lets the restoring call through immediately. Missing keys read as
        // 0, so the face starts selected on first launch.
        buttonTime = 0f;

        // Only the pair 0/0 is restored. A -1 pair or any other value leaves the face unselected.
        if (nellFaceGroup == 0)
        {
            if (nellFaceNumber == 0)
            {
                equipmentItem01();
            }


        }
    }

    void Update()
    {
        buttonTime -= 1 * Time.deltaTime;
    }
    /// <summary>
    /// Toggles slot 0 once the cooldown has expired. If the flag is false, it selects the slot and
    /// saves 0/0. If the flag is true, it deselects the slot and saves -1/-1, so the next Start
    /// shows no face.
    /// </summary>
    public void equipmentItem01()
    {
        if (buttonTime <= 0)
        {
            buttonTime = 0.2f;
            if (isEquipmentItem[0] == false)
            {
                equipmentItemLabel.SetActive(true);
                equipmentItemLabel.transform.parent = equipmentItem[0].transform;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);

                PlayerPrefs.SetInt("nellFaceGroup", 0);
                PlayerPrefs.SetInt("nellFaceNumber", 0);
                nellFaceGroup = 0;
                nellFaceNumber = 0;

                if (showGameObject != null)
                {
                    Destroy(showGameObject);
                }
                showGameObject = Instantiate(equipmentItem[0].transform.Find("image").gameObject,
                    targetShowPosition.transform.position, Quaternion.identity);
                showGameObject.transform.parent = targetShowPosition.transform;
                showGameObject.transform.localScale = new Vector3(1, 1, 1);



                ClearBoolSet();

                isEquipmentItem[0] = true;

            }
            else if (isEquipmentItem[0] == true)
            {
                equipmentItemLabel.SetActive(false);
                equipmentItemLabel.transform.parent = null;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);

                PlayerPrefs.SetInt("nellFaceGroup", -1);
                PlayerPrefs.SetInt("nellFaceNumber", -1);
                nellFaceGroup = -1;
                nellFaceNumber = -1;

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
}
