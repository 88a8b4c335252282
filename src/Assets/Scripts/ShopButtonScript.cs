/*
 * ShopButton fades the screen, plays the confirm sound and loads build index 9 one second later.
 * ShopClose hides the shop panel, fades out and plays the cancel sound.
 */
using UnityEngine;

public class ShopButtonScript : MonoBehaviour
{
    [SerializeField]
    FadeInOutScript fade;
    [SerializeField]
    GameObject shopPanel;
    [SerializeField]
    bool isShopOpen;
    [SerializeField]
    AudioSource yesButton;
    [SerializeField]
    AudioSource noButton;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void ShopButton()
    {
        fade.FadeIn2();
        yesButton.Play();
        Invoke("LoadShopScene", 1f);
    }
    void LoadShopScene()
    {
        Application.LoadLevel(9);


    }
    public void ShopClose()
    {
        isShopOpen = false;
        shopPanel.active = false;
        fade.FadeOut2();
        noButton.Play();
    }
}
