/*
 * Runs the 1-4 shop cutscene the same way as 1-3. Awake hides the playable shop, and Action1 to
 * Action4 follow on timers, ending with dialogue D2. The public ActionN methods are not called in
 * this file; they are entry points for dialogue lines. Action16 starts the closing fade, Action17
 * restores gameplay and records the story flag, and Action18 turns off the cutscene's parent.
 * Unlike 1-3, the music stays off for the whole scene until Action17 plays it.
 */
using UnityEngine;
using DG.Tweening;
//1-4 店内剧情：Leo告诉Nell神秘人的藏身处
public class ShopScenesScripted1_4 : ShopScenesScriptCtrl
{
    [SerializeField]
    ShopScenesNellAnimatorScript shopScenesNellAnimatorScript;
    [SerializeField]
    ShopScenesLeoAnimatorScript shopScenesLeoAnimatorScript;
    [SerializeField]
    AudioSource bellSound;
    [SerializeField]
    AudioSource[] otherEffectSound;//0:起跳 1:落地

    private void Awake()
    {
        bgmSound.Stop();
        exitArea.active = false;
        platformCollider.active = false;
        shopCharacter.active = false;
        // The timeline is Action1 at 1 s, Action2 at 2 s, Action3 at 5 s and Action4 at 6 s.
        // Invoke looks each name up as a string, so renaming a step means changing its string too.
        Invoke("Action1", 1.0f);
    }
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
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
    //Nell进门：“大家我回来啦~”（D1不能点击，走完后直接接D2）
    void Action2()
    {
        bellSound.Play();
        shopScenesNellAnimatorScript.NellAnimator("Move");
        shopScenesNellAnimatorScript.transform.DOLocalMoveX(-19.2f, 3f).SetEase(Ease.Linear);
        talkBoxGroup.isShow = true;
        // D1 opens while Nell is still walking. The tween and Action3 both take 3 s, so she stops
        // as the walk ends.
        talkBoxGroup.ReadButton("Shop-1-D1");
        Invoke("Action3", 3f);
    }
    void Action3()
    {
        shopScenesNellAnimatorScript.NellAnimator("Idle");
        shopScenesLeoAnimatorScript.LeoAnimator("Beye");
        // Leo looks up at 5 s, and D2 opens one second later.
        Invoke("Action4", 1f);
    }
    void Action4()
    {
        talkBoxGroup.isShow = true;
        talkBoxGroup.ReadButton("Shop-1-D2");
    }
    //D3/D6/D13 Leo卖关子
    public void Action6()
    {
        shopScenesLeoAnimatorScript.LeoAnimator("Sumg");
    }
    //D4 “难道说还是没有柠檬柚子冰茶？”
    public void Action7()
    {
        shopScenesNellAnimatorScript.NellAnimator("Duck");
    }
    //D5 “那个是紧急情况嘛？？？”
    public void Action8()
    {
        shopScenesLeoAnimatorScript.LeoAnimator("Offended");
        shopScenesNellAnimatorScript.NellAnimator("Idle");
    }
    //D7 “诶？” Nell吓一跳
    public void Action9()
    {
        shopScenesNellAnimatorScript.JumpOn();
        // The cutscene Nell needs a Rigidbody2D; an upward speed of 6 gives the hop.
        shopScenesNellAnimatorScript.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 6);
        otherEffectSound[0].Play();
        // The landing pose and sound come after a fixed 1 s, not from detecting the ground.
        Invoke("Action9X", 1f);
    }
    void Action9X()
    {
        shopScenesNellAnimatorScript.JumpOff();
        shopScenesNellAnimatorScript.NellAnimator("Idle");
        otherEffectSound[1].Play();
    }
    //D8 “交涉结果不太理想”
    public void Action10()
    {
        shopScenesLeoAnimatorScript.LeoAnimator("Thinking");
    }
    //D9/D16 Nell跃跃欲试
    public void Action11()
    {
        shopScenesNellAnimatorScript.NellAnimator("Pose");
    }
    //D10/D15/D19 Leo吐槽
    public void Action12()
    {
        shopScenesLeoAnimatorScript.LeoAnimator("Talkoffended");
        shopScenesNellAnimatorScript.NellAnimator("Idle");
    }
    //D12/D21 Leo无语
    public void Action13()
    {
        shopScenesLeoAnimatorScript.LeoAnimator("Speechless");
    }
    //D17 “为什么突然变得像是个混混似的啊……”
    public void Action14()
    {
        shopScenesLeoAnimatorScript.LeoAnimator("Pokerface");
        shopScenesNellAnimatorScript.NellAnimator("Idle");
    }
    //D23
    public void Action15()
    {
        shopScenesLeoAnimatorScript.LeoAnimator("Mockery");
        shopScenesNellAnimatorScript.NellAnimator("Idle");
    }
    //D24结束
    public void Action16()
    {
        animatorFadeOut.Play("NoFade");
        animatorFadeOut.gameObject.active = true;
        animatorFadeOut.Play("FadeIn");
        // Action17 follows 2 s after the fade-in starts, and Action18 follows 2 s after that.
        Invoke("Action17", 2f);
    }
    void Action17()
    {
        bgmSound.Play();
        platformCollider.active = true;
        for (int i = 0; i < characterGroup.Length; i++)
        {
            characterGroup[i].active = false;
        }
        exitArea.active = true;
        shopCharacter.active = true;
        // Moves the player to the cutscene Nell's position, so gameplay resumes where she stood.
        nellPlayer.transform.position = shopScenesNellAnimatorScript.transform.position;
        animatorFadeOut.Play("FadeInOut");
        // Records 1-4's story as complete under this exact key.
        PlayerPrefs.SetInt("StoryComplete1-4", 1);
        Invoke("Action18", 2f);
    }
    void Action18()
    {
        // Turning off the parent object also stops this script's Update.
        transform.parent.gameObject.active = false;
    }
}
