/*
 * Plays the first shop story scene as a timed chain of ActionN steps. Awake hides the exit,
 * platform and shop character, stops the BGM, and schedules the explosion sound and the first
 * dialogue. Each private step is queued with Invoke. The public steps are not called within this
 * class; each runs an animation or queues its own delayed private step. The final steps fade out,
 * hand control to the player at Nell's scripted position, save StoryComplete1-1 and deactivate the
 * scene's parent object.
 */
using UnityEngine;
using DG.Tweening;
public class ShopScenesScripted1_1 : ShopScenesScriptCtrl
{
    [SerializeField]
    AudioSource explosionSound;
    [SerializeField]
    ShopScenesNellAnimatorScript shopScenesNellAnimatorScript;
    [SerializeField]
    ShopScenesLeoAnimatorScript shopScenesLeoAnimatorScript;
    [SerializeField]
    AudioSource bellSound;
    private void Awake()
    {
        bgmSound.Stop();
        exitArea.active = false;
        platformCollider.active = false;
        shopCharacter.active = false;
        // Timeline from Awake: explosion at 1.5 s, first dialogue at 4.5 s.
        Invoke("ExplosionSoundPlay",1.5f);
        Invoke("Action1",4.5f);
    }
    // Start is called before the first frame update
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
        // Checks only while the overlay is active; once FadeOutCheck hides it, the per-frame check
        // stops.
        if (animatorFadeOut.gameObject.active) {
            FadeOutCheck();
        }    
    }
    void ExplosionSoundPlay()
    {
        explosionSound.Play();
    }
    /// <summary>
    /// This private method hides the base FadeOutCheck of the same name, and Update here calls this
    /// copy. Its logic matches the base version.
    /// </summary>
    void FadeOutCheck() {
        animatorStateInfo = animatorFadeOut.GetCurrentAnimatorStateInfo(0);
        if (animatorStateInfo.normalizedTime > 1.0f && animatorStateInfo.IsName("FadeInOut")) {
            animatorFadeOut.gameObject.active = false;
        }
    }
    void Action1()
    {
        talkBoxGroup.isShow = true;
        talkBoxGroup.ReadButton("Shop-1-A1");

    }
    public void Action2() {
        Invoke("Action2_1", 1f);
        
    }
    void Action2_1() {
        // Runs 1 s after Action2. Action3 follows 1 s later.
        animatorFadeOut.Play("FadeInOut");
        shopScenesLeoAnimatorScript.LeoAnimator("Seye");
        Invoke("Action3",1f);
    }
    void Action3() {
        bgmSound.Play();
        bellSound.Play();
        shopScenesNellAnimatorScript.NellAnimator("Move");
        // Walks Nell to local x -19.2 over 4 s at constant speed. Action4 is invoked after the
        // same 4 s, so Idle and the read button come exactly as the walk ends.
        shopScenesNellAnimatorScript.transform.DOLocalMoveX(-19.2f, 4f).SetEase(Ease.Linear);
        talkBoxGroup.isShow = true;
        talkBoxGroup.ReadButton("Shop-1-A2");
        Invoke("Action4",4f);
    }
    void Action4() {
        talkBoxGroup.readButton.active = true;
        shopScenesNellAnimatorScript.NellAnimator("Idle");
    }

    public void Action5()
    {
        // Moves Leo to world y -0.39 in 0.5 s, overshooting slightly before settling.
        shopScenesLeoAnimatorScript.transform.DOMoveY(-0.39f,0.5f).SetEase(Ease.OutBack);
        shopScenesLeoAnimatorScript.LeoAnimator("Beye");

        Invoke("Action6", 1f);
    }
    void Action6()
    {
        talkBoxGroup.isShow = true;
        talkBoxGroup.ReadButton("Shop-1-A3");
    }
    public void Action7()
    {
        shopScenesLeoAnimatorScript.LeoAnimator("Offended");
        Invoke("Action8",1f);
    }
    void Action8()
    {
        talkBoxGroup.isShow = true;
        talkBoxGroup.ReadButton("Shop-1-A8");
    }
    public void Action9() {
        Invoke("Action10", 1f);
    }
    void Action10() {
        shopScenesLeoAnimatorScript.LeoAnimator("Beye");
        talkBoxGroup.isShow = true;
        talkBoxGroup.ReadButton("Shop-1-A9");
    }
    public void Action11()
    {
        shopScenesLeoAnimatorScript.LeoAnimator("Offended");
    }
    public void Action12() {
        Invoke("Action13", 1);
    }
    void Action13() {
        shopScenesNellAnimatorScript.NellAnimator("Duck");
        talkBoxGroup.isShow = true;
        talkBoxGroup.ReadButton("Shop-1-A11");
    }
    public void Action14()
    {
        shopScenesNellAnimatorScript.NellAnimator("Idle");
    }
    public void Action14X()
    {
        shopScenesNellAnimatorScript.NellAnimator("Duck");
    }
    public void Action15()
    {
        shopScenesLeoAnimatorScript.LeoAnimator("Beye");
    }
    public void Action16()
    {
        shopScenesLeoAnimatorScript.LeoAnimator("Seye");
    }
    public void Action17() {
        // JumpOn comes before the upward velocity of 10. JumpCheck then plays JumpUp while y
        // velocity is above +1 and JumpDown once it falls below -1.
        shopScenesNellAnimatorScript.JumpOn();
        shopScenesNellAnimatorScript.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 10);
        Invoke("Action18", 2f);
    }
    void Action18() {

        // With the jump flag off, JumpCheck stops forcing clips, so the Shoot clip requested next
        // stays in place.
        shopScenesNellAnimatorScript.JumpOff();
        shopScenesNellAnimatorScript.NellAnimator("Shoot");
        talkBoxGroup.isShow = true;
        talkBoxGroup.ReadButton("Shop-1-A17");
    }
    public void Action19()
    {
        shopScenesLeoAnimatorScript.LeoAnimator("Speechless");
    }
    public void Action20() {
        // Resets the overlay to NoFade, shows it and starts FadeIn. Action21 runs 2 s later, when
        // the FadeIn clip has had time to play.
        animatorFadeOut.Play("NoFade");
        animatorFadeOut.gameObject.active = true;
        animatorFadeOut.Play("FadeIn");
        Invoke("Action21",2f);
    }
    void Action21() {
        // Swaps the scripted cast for playable objects. It enables the platform, hides the
        // scripted characters, shows the exit and shop character, and places the player where
        // scripted Nell stands. It then plays FadeInOut, which later hides the overlay through
        // FadeOutCheck.
        platformCollider.active = true;
        for (int i = 0; i < characterGroup.Length; i++) {
            characterGroup[i].active = false;
        }
        exitArea.active = true;
        shopCharacter.active = true;
        nellPlayer.transform.position = shopScenesNellAnimatorScript.transform.position;
        animatorFadeOut.Play("FadeInOut");
        // Once this flag is 1, ShopScenesCtrlScript no longer activates this scene on later loads.
        PlayerPrefs.SetInt("StoryComplete1-1", 1);
        Invoke("Action22", 2f);
    }
    void Action22() {
        // 2 s after the swap, deactivates the parent object that holds this scene script.
        transform.parent.gameObject.active = false;
    }
}
