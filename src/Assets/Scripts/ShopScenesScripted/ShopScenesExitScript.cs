/*
 * Runs when any collider enters this trigger, with no name check. It freezes the player's
 * Rigidbody2D on all axes, turns off jump control on Nell_Script, plays the exit sound and calls
 * MoveToExit on settingButton. It also disables the BGM volume controller and fades the music out.
 */
using UnityEngine;
using DG.Tweening;
public class ShopScenesExitScript : MonoBehaviour
{
    [SerializeField]
    SettingButton settingButton;
    [SerializeField]
    AudioSource exitSound;
    [SerializeField]
    Rigidbody2D playerRigibody;
    [SerializeField]
    AudioSource bgm;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void OnTriggerEnter2D(Collider2D collision)
    {
        playerRigibody.constraints = RigidbodyConstraints2D.FreezeAll;
        playerRigibody.GetComponent<Nell_Script>().isCanCtrlJumpSys = false;
        exitSound.Play();
        settingButton.MoveToExit();
        bgm.GetComponent<BGMVolumeCtrlScript>().enabled = false;
        // The DOTween fade takes the volume from its current level down to 0 over 3 seconds.
        bgm.DOFade(0, 3);
    }
}
