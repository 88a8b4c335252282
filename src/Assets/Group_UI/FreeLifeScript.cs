/*
 * Button handler that shows a rewarded ad through the ads component and plays a click sound.
 */
using UnityEngine;

public class FreeLifeScript : MonoBehaviour
{
    public GoogleMobileAdsDemoScript ads;
    [SerializeField] private AudioSource clickButton;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void GetFreeLife()
    {
        ads.ShowRewardedAd();
        clickButton.Play();
    }
}
