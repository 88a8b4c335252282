/*
 * Runs the 1-3 shop cutscene as a chain of timed steps. Awake hides the playable shop and
 * schedules Action1, and each private step schedules the next with Invoke. The public ActionN
 * methods are not called in this file; they are entry points for individual dialogue lines.
 * Action20 starts the closing fade, and the chain from there restores gameplay, records the story
 * flag and turns off the cutscene's parent. Fields used here but not declared, such as bgmSound
 * and talkBoxGroup, come from ShopScenesScriptCtrl.
 */
using UnityEngine;
using DG.Tweening;
//1-3 店内剧情：Nell回店吃饭，Leo与研究员通话（对讲机），最后Leo独白
public class ShopScenesScripted1_3 : ShopScenesScriptCtrl
{
    [SerializeField]
    ShopScenesNellAnimatorScript shopScenesNellAnimatorScript;
    [SerializeField]
    ShopScenesLeoAnimatorScript shopScenesLeoAnimatorScript;
    [SerializeField]
    AudioSource bellSound;
    [SerializeField]
    Animator radioAnimator;//对讲机
    [SerializeField]
    AudioSource[] otherEffectSound;//0:对讲机开关 1:通话杂音(循环) 2:通话提示音 3:挂断

    private void Awake()
    {
        // The music restarts only when Nell walks in at Action2, two seconds after Awake.
        bgmSound.Stop();
        exitArea.active = false;
        platformCollider.active = false;
        shopCharacter.active = false;
        radioAnimator.gameObject.active = false;
        // Invoke looks methods up by name, so renaming any step means changing its string too.
        Invoke("Action1", 1.0f);
    }
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // FadeOutCheck runs only while the fade object is active, which Action20 ensures for the
        // ending.
        if (animatorFadeOut.gameObject.active)
        {
            FadeOutCheck();
        }
    }
    void Action1()
    {
        animatorFadeOut.Play("FadeInOut");
        shopScenesLeoAnimatorScript.LeoAnimator("Seye");
        Invoke("Action2", 1f);
    }
    //Nell进门
    void Action2()
    {
        bgmSound.Play();
        bellSound.Play();
        shopScenesNellAnimatorScript.NellAnimator("Move");
        // The 3 s walk matches the 3 s Invoke, so Nell switches to Idle as she reaches -19.2 and
        // the first dialogue opens there.
        shopScenesNellAnimatorScript.transform.DOLocalMoveX(-19.2f, 3f).SetEase(Ease.Linear);
        Invoke("Action2X", 3f);
    }
    void Action2X()
    {
        shopScenesNellAnimatorScript.NellAnimator("Idle");
        shopScenesLeoAnimatorScript.LeoAnimator("Beye");
        talkBoxGroup.isShow = true;
        // isShow is set before ReadButton, and every dialogue opening in this file uses that
        // order.
        talkBoxGroup.ReadButton("Shop-1-C1");
    }
    //C4 “以后可是要干正事的”
    public void Action3()
    {
        shopScenesLeoAnimatorScript.LeoAnimator("Sumg");
        shopScenesNellAnimatorScript.NellAnimator("Duck");
    }
    //C6 “都说了没有那个！”
    public void Action4()
    {
        shopScenesLeoAnimatorScript.LeoAnimator("Talkoffended");
        shopScenesNellAnimatorScript.NellAnimator("Idle");
    }
    //C8 “谁是老妈子啊！” Nell溜去吃饭
    public void Action5()
    {
        shopScenesLeoAnimatorScript.LeoAnimator("Offended");
        // An x scale of -1 turns her to face left before she walks to -25 over 2 s. Action5X's 2 s
        // delay matches that walk.
        shopScenesNellAnimatorScript.transform.localScale = new Vector3(-1, 1, 1);
        shopScenesNellAnimatorScript.NellAnimator("Move");
        shopScenesNellAnimatorScript.transform.DOLocalMoveX(-25f, 2f).SetEase(Ease.Linear);
        Invoke("Action5X", 2f);
    }
    void Action5X()
    {
        shopScenesNellAnimatorScript.NellAnimator("Idle");
    }
    //C9结束，Leo拿出对讲机
    public void Action6()
    {
        shopScenesLeoAnimatorScript.LeoAnimator("Speechless");
        // From here, Action7 shows the radio after 1.5 s and Action8 opens C10 after 2.5 s.
        Invoke("Action7", 1.5f);
    }
    void Action7()
    {
        radioAnimator.gameObject.active = true;
        radioAnimator.Play("RadioIdle");
        otherEffectSound[0].Play();
        shopScenesLeoAnimatorScript.LeoAnimator("Pokerface");
        Invoke("Action8", 1f);
    }
    void Action8()
    {
        talkBoxGroup.isShow = true;
        talkBoxGroup.ReadButton("Shop-1-C10");
    }
    //通话中：Leo听/沉默
    public void Action12()
    {
        shopScenesLeoAnimatorScript.LeoAnimator("Pokerface");
    }
    //通话中：Leo吐槽
    public void Action13()
    {
        shopScenesLeoAnimatorScript.LeoAnimator("Talkoffended");
    }
    //每句通话的对讲机闪烁与提示音
    public void ActionRadio()
    {
        radioAnimator.Play("RadioTalk");
        otherEffectSound[2].Play();
    }
    //接通
    public void ActionRS()
    {
        // The music stops for the call. ActionRE does not restart it, so it stays off until
        // Action21.
        bgmSound.Stop();
        otherEffectSound[1].Play();
    }
    //挂断
    public void ActionRE()
    {
        otherEffectSound[1].Stop();
        // Index 1 loops, so it must be stopped here before index 3 plays.
        otherEffectSound[3].Play();
    }
    //C27结束，收起对讲机
    public void Action14()
    {
        // Hides the radio, and 1.5 s later Action15 opens C28.
        radioAnimator.gameObject.active = false;
        shopScenesLeoAnimatorScript.LeoAnimator("Speechless");
        Invoke("Action15", 1.5f);
    }
    void Action15()
    {
        talkBoxGroup.isShow = true;
        talkBoxGroup.ReadButton("Shop-1-C28");
    }
    //独白：沉思
    public void Action16()
    {
        shopScenesLeoAnimatorScript.LeoAnimator("Thinking");
    }
    //C33 “能指望得上的家伙太少了”
    public void Action17()
    {
        shopScenesLeoAnimatorScript.LeoAnimator("Sus");
    }
    public void Action20()
    {
        animatorFadeOut.Play("NoFade");
        animatorFadeOut.gameObject.active = true;
        animatorFadeOut.Play("FadeIn");
        // Gameplay is restored 2 s after the fade-in starts.
        Invoke("Action21", 2f);
    }
    void Action21()
    {
        bgmSound.Play();
        platformCollider.active = true;
        for (int i = 0; i < characterGroup.Length; i++)
        {
            characterGroup[i].active = false;
        }
        exitArea.active = true;
        shopCharacter.active = true;
        // Places the player where the cutscene Nell stands, so the handover does not jump.
        nellPlayer.transform.position = shopScenesNellAnimatorScript.transform.position;
        animatorFadeOut.Play("FadeInOut");
        // Records 1-3's story as complete under this exact key.
        PlayerPrefs.SetInt("StoryComplete1-3", 1);
        Invoke("Action22", 2f);
    }
    void Action22()
    {
        // Two seconds after the fade-out starts, the whole cutscene object turns off, which also
        // stops this script's Update.
        transform.parent.gameObject.active = false;
    }
}
