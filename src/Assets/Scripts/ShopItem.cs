/*
 * Lets a shop item button show the message box and pass its itemNumber to
 * ShopTalkBoxScript.ItemSelect, which starts that item's pitch. FreeLifeClick sets the life
 * preference straight to 99.
 */
using UnityEngine;

public class ShopItem : MonoBehaviour
{
    [SerializeField]
    int itemNumber;
    [SerializeField]
    GameObject messageBox;
    [SerializeField]
    ShopTalkBoxScript shoptbc;
    [SerializeField]
    AudioSource clickButtonSound;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void ItemClick()
    {
        messageBox.active = true;
        shoptbc.ItemSelect(itemNumber);
        clickButtonSound.Play();
    }
    public void FreeLifeClick()
    {
        PlayerPrefs.SetInt("life",99);
    } 
}
