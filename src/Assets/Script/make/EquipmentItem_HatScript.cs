/*
 * Keeps one hat choice among up to eight item slots, shows a preview of it and saves it across
 * sessions. Start reads the saved group and number from PlayerPrefs, zeroes the shared cooldown
 * and calls the matching equipmentItemNN method, the same public entry point a button click would
 * use. Each of those methods toggles its own slot. Equipping moves the shared label onto the slot,
 * saves the pair, replaces the preview with a copy of the slot's "image" child and leaves only
 * that slot flagged. A second call on the same slot hides the label, saves -1/-1 and removes the
 * preview, while Update counts buttonTime down so toggles closer than 0.2 seconds apart are
 * ignored.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;  

public class EquipmentItem_HatScript : MonoBehaviour {
    /// <summary>
    /// One marker object shared by all slots; it is reparented onto whichever slot gets equipped,
    /// and detached and hidden when that slot is unequipped.
    /// </summary>
    [SerializeField]
    private GameObject equipmentItemLabel;

    /// <summary>
    /// Slot objects indexed 0 to 7 by equipmentItem01 to equipmentItem08; each needs a direct child
    /// named "image", since Transform.Find returns null otherwise and the .gameObject access on its
    /// result throws.
    /// </summary>
    [SerializeField]
    private GameObject[] equipmentItem;

    /// <summary>
    /// Equipped flags with the same indices as equipmentItem; right after any equip exactly one is
    /// true, and both arrays need at least eight entries for equipmentItem08 to run.
    /// </summary>
    [SerializeField]
    private bool[] isEquipmentItem;

    //服飾ワードナンバー
    public int nellHatGroup;
    /// <summary>
    /// Mirrors the saved PlayerPrefs pair: group 0 with number 0 to 4 selects slots 0 to 4, groups
    /// 1, 2 and 3 with number 0 select slots 5, 6 and 7, and -1/-1 means no hat is worn.
    /// </summary>
    public int nellHatNumber;

    //表示位置
    [SerializeField]
    private Transform targetShowPosition;

    //移動プレハブID
    [SerializeField]
    private GameObject showGameObject;

    // Start is called before the first frame update
    void Start()
    {
        // Runs before the first Update, so buttonTime still holds its serialized start value here;
        // CheckInformation overrides it so the restore is not blocked by the cooldown.
        CheckInformation();
    }

    /// <summary>
    /// Cooldown in seconds shared by all eight toggles; a toggle acts only while this is at or
    /// below zero, and each accepted toggle sets it to 0.2.
    /// </summary>
    [SerializeField]
    private float buttonTime = 2.0f;
    // Update is called once per frame
    void Update()
    {
        // Counts down by frame time with no lower bound, so the value keeps going negative while
        // idle; any value at or below zero lets the next toggle through.
        buttonTime -= 1.0f * Time.deltaTime;
    }

    //ブール変数設定初期化
    void ClearBoolSet() {
        // Resets every flag so the newly equipped slot can be marked as the only one; the label
        // and preview are left to the caller.
        for (int t = 0; t < isEquipmentItem.Length; t++) {
          isEquipmentItem[t] = false;
        }
    }

    /// <summary>
    /// Restores the saved hat by replaying the toggle for its slot. PlayerPrefs.GetInt returns 0
    /// for a missing key, so on a first run with nothing saved the pair reads as 0/0 and slot 0 is
    /// equipped; a saved -1/-1 or any pair outside the table matches no branch and leaves nothing
    /// worn.
    /// </summary>
    void CheckInformation() {
        //保存済み服飾番号確認
        nellHatGroup = PlayerPrefs.GetInt("nellHatGroup");
        // Zeroing buttonTime right after this lets the replayed toggle pass its gate even though
        // Update has not run yet; that toggle then sets the cooldown to 0.2.
        nellHatNumber = PlayerPrefs.GetInt("nellHatNumber");

        //イベントボタン連射ストップ
        buttonTime = 0f;

        //0番服飾
        if (nellHatGroup == 0) {
            // Worked example: a saved pair of group 0, number 3 reaches equipmentItem04, which
            // works on slot index 3.
            if (nellHatNumber == 0) {
                // The replay is a toggle, so it equips only if the slot's flag is still false from
                // serialized data; a flag already set there makes it unequip and save -1/-1
                // instead.
                equipmentItem01();
            } else if (nellHatNumber == 1) {
                equipmentItem02();
            } else if (nellHatNumber == 2) {
                equipmentItem03();
            } else if (nellHatNumber == 3) {
                equipmentItem04();
            } else if (nellHatNumber == 4) {
                equipmentItem05();
            } 
        }
        //1番服飾
        if (nellHatGroup == 1) {
            // Groups 1 to 3 each hold a single hat at number 0; any other number in these groups
            // restores nothing.
            if (nellHatNumber == 0) {
                equipmentItem06();
            }
        }
        //2番服飾
        if (nellHatGroup == 2) {
            if (nellHatNumber == 0) {
                equipmentItem07();
            }
        }
        //3番服飾
        if (nellHatGroup == 3) {
            if (nellHatNumber == 0) {
                equipmentItem08();
            }
        }
    }

    //装備アイテム01 : .active状態機能を使用
    public void equipmentItem01() {
        //イベントボタン
        if (buttonTime <= 0) {
            // Gate passed: the cooldown restarts at 0.2 before either branch runs, so another call
            // within 0.2 seconds of game time, even in the same frame, does nothing.
            buttonTime = 0.2f;
            // Slot 0 not worn yet, so this call equips it, replacing whichever slot was worn
            // before.
            if (isEquipmentItem[0] == false) {
                equipmentItemLabel.active = true;
                // Parenting under the slot and then zeroing localPosition places the label exactly
                // on the slot's origin.
                equipmentItemLabel.transform.parent = equipmentItem[0].transform;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);
                
                //服飾ワードナンバー
                PlayerPrefs.SetInt("nellHatGroup", 0);
                // Saves group 0, number 0, the pair CheckInformation maps back to this method on
                // the next start.
                PlayerPrefs.SetInt("nellHatNumber", 0);

                nellHatGroup = 0;
                nellHatNumber = 0;

                //表示処理
                if (showGameObject != null) {
                    // Only one preview exists at a time; the copy made for the previously worn
                    // slot is destroyed before the new one is made.
                    Destroy(showGameObject);
                }
                
                // Copies the slot's "image" child rather than moving it, so the slot keeps its own
                // image; the copy is created at targetShowPosition's world position.
                showGameObject = Instantiate(equipmentItem[0].transform.Find("image").gameObject, targetShowPosition.position, Quaternion.identity);
                // Assigning Transform.parent keeps the world position, so the copy stays on
                // targetShowPosition; local scale is then forced back to 1 because keeping world
                // scale can leave it altered under the new parent.
                showGameObject.transform.parent = targetShowPosition.transform;
                showGameObject.transform.localScale = new Vector3(1, 1, 1);

                // Clearing before setting leaves slot 0 as the only flagged slot, so a later call
                // on another slot equips instead of unequipping.
                ClearBoolSet();
                isEquipmentItem[0] = true;
            } else if (isEquipmentItem[0] == true) {
                // Second call on the worn slot: the label is hidden and detached to the scene
                // root, and its position reset there.
                equipmentItemLabel.active = false;
                equipmentItemLabel.transform.parent = null;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);
                
                //服飾ワードナンバー
                PlayerPrefs.SetInt("nellHatGroup", -1);
                // Saving -1/-1 makes the next start match no branch in CheckInformation, so no hat
                // is restored.
                PlayerPrefs.SetInt("nellHatNumber", -1);

                nellHatGroup = -1;
                nellHatNumber = -1;

                //表示処理
                if (showGameObject != null) {
                    // Removes the preview without clearing the field; Unity compares a destroyed
                    // object equal to null, so the next equip's null check skips the Destroy.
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
            // Same toggle as equipmentItem01 on slot index 1; its equip saves group 0, number 1.
            buttonTime = 0.2f;
            if (isEquipmentItem[1] == false) {
                equipmentItemLabel.active = true;
                equipmentItemLabel.transform.parent = equipmentItem[1].transform;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);
                
                //服飾ワードナンバー
                PlayerPrefs.SetInt("nellHatGroup", 0);
                PlayerPrefs.SetInt("nellHatNumber", 1);

                nellHatGroup = 0;
                nellHatNumber = 1;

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
                PlayerPrefs.SetInt("nellHatGroup", -1);
                PlayerPrefs.SetInt("nellHatNumber", -1);

                nellHatGroup = -1;
                nellHatNumber = -1;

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
                PlayerPrefs.SetInt("nellHatGroup", 0);
                PlayerPrefs.SetInt("nellHatNumber", 2);

                nellHatGroup = 0;
                nellHatNumber = 2;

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
                PlayerPrefs.SetInt("nellHatGroup", -1);
                PlayerPrefs.SetInt("nellHatNumber", -1);

                nellHatGroup = -1;
                nellHatNumber = -1;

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
                PlayerPrefs.SetInt("nellHatGroup", 0);
                PlayerPrefs.SetInt("nellHatNumber", 3);

                nellHatGroup = 0;
                nellHatNumber = 3;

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
                PlayerPrefs.SetInt("nellHatGroup", -1);
                PlayerPrefs.SetInt("nellHatNumber", -1);

                nellHatGroup = -1;
                nellHatNumber = -1;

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
            // Same toggle on slot index 4, the last slot of group 0; its equip saves group 0,
            // number 4.
            buttonTime = 0.2f;
            if (isEquipmentItem[4] == false) {
                equipmentItemLabel.active = true;
                equipmentItemLabel.transform.parent = equipmentItem[4].transform;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);
                
                //服飾ワードナンバー
                PlayerPrefs.SetInt("nellHatGroup", 0);
                PlayerPrefs.SetInt("nellHatNumber", 4);

                nellHatGroup = 0;
                nellHatNumber = 4;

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
                PlayerPrefs.SetInt("nellHatGroup", -1);
                PlayerPrefs.SetInt("nellHatNumber", -1);

                nellHatGroup = -1;
                nellHatNumber = -1;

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

    //装備アイテム06 : .active状態機能を使用
    public void equipmentItem06() {
        //イベントボタン
        if (buttonTime <= 0) {
            // Same toggle on slot index 5, the first slot outside group 0; its equip saves group
            // 1, number 0.
            buttonTime = 0.2f;
            if (isEquipmentItem[5] == false) {
                equipmentItemLabel.active = true;
                equipmentItemLabel.transform.parent = equipmentItem[5].transform;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);
                
                //服飾ワードナンバー
                PlayerPrefs.SetInt("nellHatGroup", 1);
                PlayerPrefs.SetInt("nellHatNumber", 0);

                nellHatGroup = 1;
                nellHatNumber = 0;

                //表示処理
                if (showGameObject != null) {
                    Destroy(showGameObject);
                }
                
                showGameObject = Instantiate(equipmentItem[5].transform.Find("image").gameObject, targetShowPosition.position, Quaternion.identity);
                showGameObject.transform.parent = targetShowPosition.transform;
                showGameObject.transform.localScale = new Vector3(1, 1, 1);

                ClearBoolSet();
                isEquipmentItem[5] = true;
            } else if (isEquipmentItem[5] == true) {
                equipmentItemLabel.active = false;
                equipmentItemLabel.transform.parent = null;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);
                
                //服飾ワードナンバー
                PlayerPrefs.SetInt("nellHatGroup", -1);
                // Unequipping any slot writes the same -1/-1 pair, so the saved data does not
                // record which hat was removed.
                PlayerPrefs.SetInt("nellHatNumber", -1);

                nellHatGroup = -1;
                nellHatNumber = -1;

                //表示処理
                if (showGameObject != null) {
                    Destroy(showGameObject);
                }

                //ブール判定初期
                isEquipmentItem[5] = false;
            }
        } else if (buttonTime < 0) {
            buttonTime = 0.2f;
        }
    }

    //装備アイテム07 : .active状態機能を使用
    public void equipmentItem07() {
        //イベントボタン
        if (buttonTime <= 0) {
            // Same toggle on slot index 6; its equip saves group 2, number 0.
            buttonTime = 0.2f;
            if (isEquipmentItem[6] == false) {
                equipmentItemLabel.active = true;
                equipmentItemLabel.transform.parent = equipmentItem[6].transform;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);
                
                //服飾ワードナンバー
                PlayerPrefs.SetInt("nellHatGroup", 2);
                PlayerPrefs.SetInt("nellHatNumber", 0);

                nellHatGroup = 2;
                nellHatNumber = 0;

                //表示処理
                if (showGameObject != null) {
                    Destroy(showGameObject);
                }
                
                showGameObject = Instantiate(equipmentItem[6].transform.Find("image").gameObject, targetShowPosition.position, Quaternion.identity);
                showGameObject.transform.parent = targetShowPosition.transform;
                showGameObject.transform.localScale = new Vector3(1, 1, 1);

                ClearBoolSet();
                isEquipmentItem[6] = true;
            } else if (isEquipmentItem[6] == true) {
                equipmentItemLabel.active = false;
                equipmentItemLabel.transform.parent = null;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);
                
                //服飾ワードナンバー
                PlayerPrefs.SetInt("nellHatGroup", -1);
                PlayerPrefs.SetInt("nellHatNumber", -1);

                nellHatGroup = -1;
                nellHatNumber = -1;

                //表示処理
                if (showGameObject != null) {
                    Destroy(showGameObject);
                }

                //ブール判定初期
                isEquipmentItem[6] = false;
            }
        } else if (buttonTime < 0) {
            buttonTime = 0.2f;
        }
    }

    //装備アイテム08 : .active状態機能を使用
    public void equipmentItem08() {
        //イベントボタン
        if (buttonTime <= 0) {
            // Same toggle on slot index 7, the highest index; its equip saves group 3, number 0.
            buttonTime = 0.2f;
            if (isEquipmentItem[7] == false) {
                equipmentItemLabel.active = true;
                equipmentItemLabel.transform.parent = equipmentItem[7].transform;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);
                
                //服飾ワードナンバー
                PlayerPrefs.SetInt("nellHatGroup", 3);
                PlayerPrefs.SetInt("nellHatNumber", 0);

                nellHatGroup = 3;
                nellHatNumber = 0;

                //表示処理
                if (showGameObject != null) {
                    Destroy(showGameObject);
                }
                
                showGameObject = Instantiate(equipmentItem[7].transform.Find("image").gameObject, targetShowPosition.position, Quaternion.identity);
                showGameObject.transform.parent = targetShowPosition.transform;
                showGameObject.transform.localScale = new Vector3(1, 1, 1);

                ClearBoolSet();
                isEquipmentItem[7] = true;
            } else if (isEquipmentItem[7] == true) {
                equipmentItemLabel.active = false;
                equipmentItemLabel.transform.parent = null;
                equipmentItemLabel.transform.localPosition = new Vector3(0, 0, 0);
                
                //服飾ワードナンバー
                PlayerPrefs.SetInt("nellHatGroup", -1);
                PlayerPrefs.SetInt("nellHatNumber", -1);

                nellHatGroup = -1;
                nellHatNumber = -1;

                //表示処理
                if (showGameObject != null) {
                    Destroy(showGameObject);
                }

                //ブール判定初期
                isEquipmentItem[7] = false;
            }
        } else if (buttonTime < 0) {
            buttonTime = 0.2f;
        }
    }
}
