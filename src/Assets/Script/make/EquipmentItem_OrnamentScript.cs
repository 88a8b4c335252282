/*
 * Keeps one face ornament choice among five slots, previews it and saves it under the
 * nellFaceOrnament keys in PlayerPrefs. The per-slot toggle, the shared label, the preview copy
 * and the 0.2-second cooldown work as in EquipmentItem_HatScript. Start restores the saved slot by
 * calling its toggle and then deactivates this object, so Update stops counting buttonTime down
 * until the object is active again. Only group 0 is restored, with numbers 0 to 4 mapped to slots
 * 0 to 4.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;  

public class EquipmentItem_OrnamentScript : MonoBehaviour {
    /// <summary>
    /// Marker shared by all slots, reparented onto the equipped slot and detached and hidden on
    /// unequip.
    /// </summary>
    [SerializeField]
    private GameObject equipmentItemLabel;

    /// <summary>
    /// Slot objects indexed 0 to 4 by equipmentItem01 to equipmentItem05; each needs a direct child
    /// named "image" for the preview copy.
    /// </summary>
    [SerializeField]
    private GameObject[] equipmentItem;

    /// <summary>
    /// Equipped flags with the same indices as equipmentItem; both arrays need at least five
    /// entries for equipmentItem05 to run.
    /// </summary>
    [SerializeField]
    private bool[] isEquipmentItem;

    //装飾品ワードナンバー
    public int nellFaceOrnamentGroup;
    /// <summary>
    /// Mirrors the saved pair; group 0 with number 0 to 4 is the only combination restored, and
    /// -1/-1 means nothing is worn.
    /// </summary>
    public int nellFaceOrnamentNumber;

    //表示位置
    [SerializeField]
    private Transform targetShowPosition;

    //移動プレハブID
    [SerializeField]
    private GameObject showGameObject;

    // Start is called before the first frame update
    void Start()
    {
        // The object deactivates itself after the restore, so Update stops: buttonTime stays at
        // 0.2 after a restored equip, or at 0 if nothing matched. In the first case any toggle
        // called before the object is reactivated is ignored.
        CheckInformation();

        //当アクティブを初期化
        gameObject.active = false;
    }

    //ブール変数設定初期化
    void ClearBoolSet() {
        // Resets every flag so the newly equipped slot becomes the only flagged one.
        for (int t = 0; t < isEquipmentItem.Length; t++) {
          isEquipmentItem[t] = false;
        }
    }

    /// <summary>
    /// Restores the saved ornament; PlayerPrefs.GetInt returns 0 for missing keys, so a first run
    /// with nothing saved equips slot 0.
    /// </summary>
    void CheckInformation() {
        //保存済み装飾品番号確認
        nellFaceOrnamentGroup = PlayerPrefs.GetInt("nellFaceOrnamentGroup");
        // Zeroing buttonTime next lets the replayed toggle pass its gate before Update has ever
        // run.
        nellFaceOrnamentNumber = PlayerPrefs.GetInt("nellFaceOrnamentNumber");

        //イベントボタン連射ストップ
        buttonTime = 0f;

        //0番装飾品
        if (nellFaceOrnamentGroup == 0) {
            // These are separate ifs, yet at most one toggle runs. Example: a saved number 2
            // reaches equipmentItem03, which leaves the number at 2 or -1, so the tests for 3 and
            // 4 fail; the 0.2 cooldown it sets would block a later call anyway.
            if (nellFaceOrnamentNumber == 0) {
                equipmentItem01();
            }
            if (nellFaceOrnamentNumber == 1) {
                equipmentItem02();
            }
            if (nellFaceOrnamentNumber == 2) {
                equipmentItem03();
            }
            if (nellFaceOrnamentNumber == 3) {
                equipmentItem04();
            }
            if (nellFaceOrnamentNumber == 4) {
                equipmentItem05();
            }
        }
    }

    /// <summary>
    /// Cooldown shared by the five toggles, starting at its serialized value; it only counts down
    /// while this object is active.
    /// </summary>
    [SerializeField]
    private float buttonTime = 2.0f;
    // Update is called once per frame
    void Update()
    {
        // No lower bound, so the value goes negative while idle; any value at or below zero admits
        // the next toggle.
        buttonTime -= 1.0f * Time.deltaTime;
    }

    //装備アイテム01 : .active状態機能を使用
    public void equipmentItem01() {
        //イベントボタン
        if (buttonTime <= 0) {
            // The cooldown restarts at 0.2 before either branch, so repeated calls within 0.2
            // seconds do nothing.
            buttonTime = 0.2f;
            // Slot 0 not worn yet, so this call equips it and replaces any previously worn slot.
            if (isEquipmentItem[0] == false) {
                equipmentItemLabel.active = true;
                equipmentItemLabel.transform.parent = equipmentItem[0].transform;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);
                
                //服飾ワードナンバー
                PlayerPrefs.SetInt("nellFaceOrnamentGroup", 0);
                // Saves group 0, number 0, which CheckInformation maps back to this method.
                PlayerPrefs.SetInt("nellFaceOrnamentNumber", 0);

                nellFaceOrnamentGroup = 0;
                nellFaceOrnamentNumber = 0;

                //表示処理
                if (showGameObject != null) {
                    // The previous slot's preview copy is destroyed so only one exists.
                    Destroy(showGameObject);
                }
                
                showGameObject = Instantiate(equipmentItem[0].transform.Find("image").gameObject, targetShowPosition.position, Quaternion.identity);
                // Parenting keeps the world position taken from targetShowPosition; local scale is
                // then reset to 1.
                showGameObject.transform.parent = targetShowPosition.transform;
                showGameObject.transform.localScale = new Vector3(1, 1, 1);

                // Clearing first leaves slot 0 as the only flagged slot.
                ClearBoolSet();
                isEquipmentItem[0] = true;
            } else if (isEquipmentItem[0] == true) {
                // Second call on the worn slot: label hidden and detached to the scene root.
                equipmentItemLabel.active = false;
                equipmentItemLabel.transform.parent = null;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);
                
                //服飾ワードナンバー
                PlayerPrefs.SetInt("nellFaceOrnamentGroup", -1);
                // Saving -1/-1 makes the next start restore nothing.
                PlayerPrefs.SetInt("nellFaceOrnamentNumber", -1);

                nellFaceOrnamentGroup = -1;
                nellFaceOrnamentNumber = -1;

                //表示処理
                if (showGameObject != null) {
                    Destroy(showGameObject);
                }

                //ブール判定初期
                isEquipmentItem[0] = false;
            }
        } else if (buttonTime < 0) {
            buttonTime = 0.2f;
        }
    }

    //装備アイテム02 : .active状態機能を使用
    public void equipmentItem02() {
        //イベントボタン
        if (buttonTime <= 0) {
            // Same toggle on slot index 1; its equip saves group 0, number 1.
            buttonTime = 0.2f;
            if (isEquipmentItem[1] == false) {
                equipmentItemLabel.active = true;
                equipmentItemLabel.transform.parent = equipmentItem[1].transform;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);
                
                //服飾ワードナンバー
                PlayerPrefs.SetInt("nellFaceOrnamentGroup", 0);
                PlayerPrefs.SetInt("nellFaceOrnamentNumber", 1);

                nellFaceOrnamentGroup = 0;
                nellFaceOrnamentNumber = 1;

                //表示処理
                if (showGameObject != null) {
                    Destroy(showGameObject);
                }
                
                showGameObject = Instantiate(equipmentItem[1].transform.Find("image").gameObject, targetShowPosition.position, Quaternion.identity);
                showGameObject.transform.parent = targetShowPosition.transform;
                showGameObject.transform.localScale = new Vector3(1, 1, 1);

                ClearBoolSet();
                isEquipmentItem[1] = true;
            } else if (isEquipmentItem[1] == true) {
                equipmentItemLabel.active = false;
                equipmentItemLabel.transform.parent = null;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);
                
                //服飾ワードナンバー
                PlayerPrefs.SetInt("nellFaceOrnamentGroup", -1);
                PlayerPrefs.SetInt("nellFaceOrnamentNumber", -1);

                nellFaceOrnamentGroup = -1;
                nellFaceOrnamentNumber = -1;

                //表示処理
                if (showGameObject != null) {
                    Destroy(showGameObject);
                }

                //ブール判定初期
                isEquipmentItem[1] = false;
            }
        } else if (buttonTime < 0) {
            buttonTime = 0.2f;
        }
    }

    //装備アイテム03 : .active状態機能を使用
    public void equipmentItem03() {
        //イベントボタン
        if (buttonTime <= 0) {
            // Same toggle on slot index 2; its equip saves group 0, number 2.
            buttonTime = 0.2f;
            if (isEquipmentItem[2] == false) {
                equipmentItemLabel.active = true;
                equipmentItemLabel.transform.parent = equipmentItem[2].transform;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);
                
                //服飾ワードナンバー
                PlayerPrefs.SetInt("nellFaceOrnamentGroup", 0);
                PlayerPrefs.SetInt("nellFaceOrnamentNumber", 2);

                nellFaceOrnamentGroup = 0;
                nellFaceOrnamentNumber = 2;

                //表示処理
                if (showGameObject != null) {
                    Destroy(showGameObject);
                }
                
                showGameObject = Instantiate(equipmentItem[2].transform.Find("image").gameObject, targetShowPosition.position, Quaternion.identity);
                showGameObject.transform.parent = targetShowPosition.transform;
                showGameObject.transform.localScale = new Vector3(1, 1, 1);

                ClearBoolSet();
                isEquipmentItem[2] = true;
            } else if (isEquipmentItem[2] == true) {
                equipmentItemLabel.active = false;
                equipmentItemLabel.transform.parent = null;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);
                
                //服飾ワードナンバー
                PlayerPrefs.SetInt("nellFaceOrnamentGroup", -1);
                PlayerPrefs.SetInt("nellFaceOrnamentNumber", -1);

                nellFaceOrnamentGroup = -1;
                nellFaceOrnamentNumber = -1;

                //表示処理
                if (showGameObject != null) {
                    Destroy(showGameObject);
                }

                //ブール判定初期
                isEquipmentItem[2] = false;
            }
        } else if (buttonTime < 0) {
            buttonTime = 0.2f;
        }
    }

    //装備アイテム04 : .active状態機能を使用
    public void equipmentItem04() {
        //イベントボタン
        if (buttonTime <= 0) {
            // Same toggle on slot index 3; its equip saves group 0, number 3.
            buttonTime = 0.2f;
            if (isEquipmentItem[3] == false) {
                equipmentItemLabel.active = true;
                equipmentItemLabel.transform.parent = equipmentItem[3].transform;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);
                
                //服飾ワードナンバー
                PlayerPrefs.SetInt("nellFaceOrnamentGroup", 0);
                PlayerPrefs.SetInt("nellFaceOrnamentNumber", 3);

                nellFaceOrnamentGroup = 0;
                nellFaceOrnamentNumber = 3;

                //表示処理
                if (showGameObject != null) {
                    Destroy(showGameObject);
                }
                
                showGameObject = Instantiate(equipmentItem[3].transform.Find("image").gameObject, targetShowPosition.position, Quaternion.identity);
                showGameObject.transform.parent = targetShowPosition.transform;
                showGameObject.transform.localScale = new Vector3(1, 1, 1);

                ClearBoolSet();
                isEquipmentItem[3] = true;
            } else if (isEquipmentItem[3] == true) {
                equipmentItemLabel.active = false;
                equipmentItemLabel.transform.parent = null;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);
                
                //服飾ワードナンバー
                PlayerPrefs.SetInt("nellFaceOrnamentGroup", -1);
                PlayerPrefs.SetInt("nellFaceOrnamentNumber", -1);

                nellFaceOrnamentGroup = -1;
                nellFaceOrnamentNumber = -1;

                //表示処理
                if (showGameObject != null) {
                    Destroy(showGameObject);
                }

                //ブール判定初期
                isEquipmentItem[3] = false;
            }
        } else if (buttonTime < 0) {
            buttonTime = 0.2f;
        }
    }

    //装備アイテム05 : .active状態機能を使用
    public void equipmentItem05() {
        //イベントボタン
        if (buttonTime <= 0) {
            // Same toggle on slot index 4, the highest index; its equip saves group 0, number 4.
            buttonTime = 0.2f;
            if (isEquipmentItem[4] == false) {
                equipmentItemLabel.active = true;
                equipmentItemLabel.transform.parent = equipmentItem[4].transform;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);
                
                //服飾ワードナンバー
                PlayerPrefs.SetInt("nellFaceOrnamentGroup", 0);
                PlayerPrefs.SetInt("nellFaceOrnamentNumber", 4);

                nellFaceOrnamentGroup = 0;
                nellFaceOrnamentNumber = 4;

                //表示処理
                if (showGameObject != null) {
                    Destroy(showGameObject);
                }
                
                showGameObject = Instantiate(equipmentItem[4].transform.Find("image").gameObject, targetShowPosition.position, Quaternion.identity);
                showGameObject.transform.parent = targetShowPosition.transform;
                showGameObject.transform.localScale = new Vector3(1, 1, 1);

                ClearBoolSet();
                isEquipmentItem[4] = true;
            } else if (isEquipmentItem[4] == true) {
                equipmentItemLabel.active = false;
                equipmentItemLabel.transform.parent = null;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);
                
                //服飾ワードナンバー
                PlayerPrefs.SetInt("nellFaceOrnamentGroup", -1);
                PlayerPrefs.SetInt("nellFaceOrnamentNumber", -1);

                nellFaceOrnamentGroup = -1;
                nellFaceOrnamentNumber = -1;

                //表示処理
                if (showGameObject != null) {
                    Destroy(showGameObject);
                }

                //ブール判定初期
                isEquipmentItem[4] = false;
            }
        } else if (buttonTime < 0) {
            buttonTime = 0.2f;
        }
    }
}
