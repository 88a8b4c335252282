// Stand-in for the game's Google Mobile Ads script (an ad service, not rebuilt): no ad is ever loaded, so a
// rewarded ad is never shown and never rewards. Not Google's code.
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
    public void ShowRewardedAd() => Debug.Log("Rewarded ad is not ready yet.");
}
