/*
 * Runs a one-time apple-triggered cutscene. An object tagged "Apple" entering the trigger freezes
 * the apple and slides it into place, shows the shrine line, lowers the gate and takes away the
 * player's controls. About 0.7 s later IsShakeStart starts the camera shake, grows and moves
 * appleGod, and darkens the scene colours. 6 s after that, ApocalypsesqShow shows Apocalypsesq,
 * cuts the music and marks the player dead. Meanwhile Update fades the BGM while the god is
 * active, destroys the BGM object once its volume reaches zero, and removes this object if the
 * player dies before any shake has begun.
 */
using UnityEngine;
using DG.Tweening;


public class AppleGodSystemScript : MonoBehaviour
{
    GameObject apple;
    /// <summary>
    /// Set on the first apple contact so the sequence can start only once per instance.
    /// </summary>
    bool isGetApple;
    [SerializeField]GameObject  shrineline;
    [SerializeField]CameraFollow cameraFollow;
    bool isShake;
    bool isAppleGodActive;
    [SerializeField]GameObject appleGod;
    [SerializeField]SpriteRenderer systemColor;
    [SerializeField]SpriteRenderer redColor;
    [SerializeField]GameObject Apocalypsesq;
    [SerializeField]Nell_Script nell_Script;
    [SerializeField]MouseScript mouseScript;
    [SerializeField]BGMVolumeCtrlScript BGM;
    [SerializeField]GameObject gate;
    [SerializeField]AudioSource groundMoveSoundEffect;
    [SerializeField]AudioSource bigBoomSoundEffect;
    GamePadVibrateScript gamePadVibrateScript;
    // Start is called before the first frame update
    void Start()
    {
        BGM=GameObject.Find("BGM").GetComponent<BGMVolumeCtrlScript>();
        gamePadVibrateScript=GameObject.Find("GamePadVibrate").GetComponent<GamePadVibrateScript>();
    }

    // Update is called once per frame
    void Update()
    {
        if(isShake)
        {
            // Written every frame while shaking; nothing in this class sets it back to false.
            cameraFollow.isShake=true;
        }
        // isShake is never cleared here, so once the shake has started this self-destruct no
        // longer fires.
        if(isShake==false&&mouseScript.lifeCheck.isLife==false)
        {
           Destroy(this.gameObject); 
        }
        if(BGM.adjustVolume<=0)
        {
            try{
             Destroy(  BGM.gameObject);
            }
            catch(System.Exception)
            {
                
            }
            // Runs every frame while the volume stays at or below zero, not just once.
            PlayerPrefs.SetInt("BGM_Loop", 0);
        }
        if(isAppleGodActive)
        {try{
            // Fades by 0.08 per second; a volume of 1 would take 12.5 s to reach zero.
            BGM.adjustVolume -= 0.08f * Time.deltaTime;
        }
        catch{

        }
        if(nell_Script.isLife==false)
        {
            // Clearing the flag here means ReAdjustVolume is scheduled only once per death.
            isAppleGodActive=false;
            Invoke("ReAdjustVolume",3.49f);
        }
        }
    }
    void ReAdjustVolume()
    {
        PlayerPrefs.SetInt("BGM_Loop", 0);
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.tag=="Apple"&&!isGetApple)
        {
            isGetApple=true;
           collision.transform.parent.GetComponent<Rigidbody2D>().velocity=new Vector2(0,0);
           // The apple glides to (254, -3.6) over 1 s after its velocity is zeroed.
           collision.transform.parent.DOMove(new Vector2(254,-3.6f),1f);
          shrineline.active=true;
           shrineline.GetComponent<SpriteRenderer>().DOFade(1,1);
           gate.transform.DOMoveY(-3.5f,0.5f).SetEase(Ease.Linear);
            // The shake starts 0.7 s in, after the 0.5 s gate tween has finished.
            Invoke("IsShakeStart",0.7f);
            nell_Script.isCanCtrlJumpSys=false;
            nell_Script.isCanCtrlMoveSys=false;
            // The held-direction flags are cleared as well as the control flags.
            nell_Script.isLeftButtonPush=false;
            nell_Script.isRightButtonPush=false;
        }
    }
    void IsShakeStart()
    {
        groundMoveSoundEffect.Play();
       
        PlayerPrefs.SetInt("IsSettingOpen",1);
        isShake=true;
        appleGod.active=true;
        isAppleGodActive=true;
        // Scale and move both wait 2.5 s and last 4 s, ending 6.5 s after this call. The colour
        // fades take 5.5 s. ApocalypsesqShow fires at 6 s, before the god's tweens complete.
        appleGod.transform.DOScale(new Vector3(1,1,1),4f).SetEase(Ease.Linear).SetDelay(2.5f);
        appleGod.transform.DOMoveX(253,4).SetEase(Ease.Linear).SetDelay(2.5f);
        systemColor.DOColor(new Color(0,0,0),5.5f);
        redColor.DOFade(0.66f,5.5f);
        Invoke("ApocalypsesqShow",6f);
        print(PlayerPrefs.GetInt("VolumeSilence"));

        gamePadVibrateScript.PadVibrate(20);
    }
    void ApocalypsesqShow()
    {
        groundMoveSoundEffect.Stop();
        bigBoomSoundEffect.Play();
        Apocalypsesq.active=true;
        // At 60 fps this subtracts about 16.65, pushing the volume below zero so Update destroys
        // the BGM on a following frame.
        BGM.adjustVolume-=999*Time.deltaTime;
        // Sets the life flag on the IsLifeCheck component of the player's child "PlayerHurtZone".
        nell_Script.transform.FindChild("PlayerHurtZone").GetComponent<IsLifeCheck>().isLife=false;
        gamePadVibrateScript.PadVibrate(1);
        print("55645136");
        

       
    }
}
