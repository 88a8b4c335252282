/*
 * Plays the second shop story scene with the same step-chain pattern. Each frame Update runs the
 * fade check, keeps Leo from resting below local y 3.11, and spins the tea image while isTeaRotate
 * is set. The opening plays the fade and Leo's Offended clip, then after 0.15 s a camera shake and
 * explosion, then after 2 s more the first dialogue. The ending switches the background audio back
 * through bmgCtrlGroup, restores player control, saves StoryComplete1-2 and deactivates the
 * scene's parent object.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using Com.LuisPedroFonseca.ProCamera2D;
public class ShopScenesScripted1_2 : ShopScenesScriptCtrl
{
    [SerializeField]
    AudioSource explosionSound;
    [SerializeField]
    ShopScenesNellAnimatorScript shopScenesNellAnimatorScript;
    [SerializeField]
    ShopScenesLeoAnimatorScript shopScenesLeoAnimatorScript;
    [SerializeField]
    Image teaImage;
    [SerializeField]
    AudioSource[] otherEffectSound;
    [SerializeField]
    GameObject[] bmgCtrlGroup;
    /// <summary>
    /// Set true by Action25; nothing here sets it back.
    /// </summary>
    [SerializeField]
    bool isTeaRotate;

    private void Awake()
    {
        bgmSound.Stop();
        exitArea.active = false;
        platformCollider.active = false;
        shopCharacter.active = false;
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
        LeoPositionCheck();
        if (isTeaRotate) {
            // Spins at 5000 degrees per second about z. At 60 fps that is about 83.3 degrees per
            // frame.
            teaImage.transform.Rotate(new Vector3(0f,0f,5000f) * Time.deltaTime);
        }
    }
    void LeoPositionCheck() { 
        // Example: if Leo's local y drops to 3.0, he is set back to 3.11 with z forced to 0, and Y
        // movement is frozen so he rests at that height. Action5 later unfreezes Y for a hop, and
        // this check catches him when he falls back.
        if (shopScenesLeoAnimatorScript.transform.localPosition.y < 3.11f)
        {
            shopScenesLeoAnimatorScript.transform.localPosition = new Vector3(shopScenesLeoAnimatorScript.transform.localPosition.x, 3.11f,0f);
            shopScenesLeoAnimatorScript.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezePositionY | RigidbodyConstraints2D.FreezeRotation;
        }
    }
    void Action1() {
        animatorFadeOut.Play("FadeInOut");
        Invoke("Action2",0.15f);
        shopScenesLeoAnimatorScript.LeoAnimator("Offended");

    }
    void Action2()
    {
        // Uses the first shake preset on the ProCamera2DShake singleton, so at least one preset
        // must be configured.
        ShakePreset shakePreset = ProCamera2DShake.Instance.ShakePresets[0];
        ProCamera2DShake.Instance.Shake(shakePreset);
        explosionSound.Play();
        Invoke("Action3",2f);
    }
    void Action3() {
        shopScenesLeoAnimatorScript.LeoAnimator("Speechless");
        talkBoxGroup.isShow = true;
        talkBoxGroup.ReadButton("Shop-1-B1");
    }
    public void Action4() {
        // The jump clips come from JumpOn through JumpCheck as velocity passes +1 and then -1. The
        // "JumpDown" name passed here matches neither Animator nor NellAnimator.
        shopScenesNellAnimatorScript.NellAnimator("JumpDown");
        shopScenesNellAnimatorScript.JumpOn();
        // The 0.68 s horizontal move ends together with the Action5 invoke. The second effect
        // sound plays 0.04 s before that, at 0.64 s.
        shopScenesNellAnimatorScript.transform.DOLocalMoveX(-19.34f, 0.68f).SetEase(Ease.Linear);
        shopScenesNellAnimatorScript.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 10);
        bgmSound.Play();
        otherEffectSound[0].Play();
        Invoke("Action4X", 0.64f);
        Invoke("Action5", 0.68f);
    }
    void Action4X() {
        otherEffectSound[1].Play();
    }
    void Action5() {
        // Keeps only rotation frozen and gives Leo 3.5 upward velocity. LeoPositionCheck freezes Y
        // again once he drops below 3.11.
        shopScenesLeoAnimatorScript.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeRotation;
        shopScenesLeoAnimatorScript.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 3.5f);
        shopScenesLeoAnimatorScript.LeoAnimator("Defeat");
        Invoke("Action6", 0.25f);
    }
    void Action6()
    {
        shopScenesLeoAnimatorScript.LeoAnimator("Beye");
    }

    public void Action7() {
        shopScenesLeoAnimatorScript.LeoAnimator("Speechless");
    }
    public void Action8() {
        shopScenesNellAnimatorScript.JumpOff();
    }
    public void Action9() {
        shopScenesLeoAnimatorScript.LeoAnimator("Pokerface");
    }
    public void Action10() {
        shopScenesNellAnimatorScript.NellAnimator("Shoot");
        // The sign of localScale x sets which way Nell faces: 1 here, -1 in Action12.
        shopScenesNellAnimatorScript.transform.localScale = new Vector3(1, 1, 1);
    }
    public void Action11() {
        // Timeline after Action11: Idle at 0.5 s, flip and LookDown at 1 s, Duck at 2 s, dialogue
        // B8 at 3 s.
        Invoke("Action11X", 0.5f);
        Invoke("Action12",1f);
    }
    public void Action11X() {
        shopScenesNellAnimatorScript.NellAnimator("Idle");
    }
    void Action12() {
        shopScenesNellAnimatorScript.transform.localScale = new Vector3(-1, 1, 1);
        shopScenesNellAnimatorScript.NellAnimator("LookDown");
        Invoke("Action13",1f);
    }
    void Action13()
    {
        shopScenesNellAnimatorScript.NellAnimator("Duck");
        Invoke("Action14",1f);
    }
    void Action14() {
        talkBoxGroup.isShow = true;
        talkBoxGroup.ReadButton("Shop-1-B8");
    }
    public void Action15()
    {
        shopScenesLeoAnimatorScript.LeoAnimator("Mockery");
    }
    public void Action16() {
        shopScenesLeoAnimatorScript.LeoAnimator("Seye");
    }
    public void Action17() {
        // Stops the effect sound started in Action24, then shakes the camera, plays the explosion
        // and launches the tea right away through Action25.
        otherEffectSound[2].Stop();
        shopScenesNellAnimatorScript.NellAnimator("Duck");
        ShakePreset shakePreset = ProCamera2DShake.Instance.ShakePresets[0];
        ProCamera2DShake.Instance.Shake(shakePreset);
        explosionSound.Play();
        Action25();

    }
    public void Action18()
    {
        animatorFadeOut.Play("NoFade");
        animatorFadeOut.gameObject.active = true;
        animatorFadeOut.Play("FadeIn");
        Invoke("Action21", 2f);
    }

    void Action21()
    {
        // Undoes what Action23 and Action24 did. The second group entry's AudioSource plays again,
        // and the first entry jumps to local x 1 with a zero-length tween.
        bmgCtrlGroup[1].GetComponent<AudioSource>().Play();
        bmgCtrlGroup[0].transform.DOLocalMoveX(1, 0);
        platformCollider.active = true;
        for (int i = 0; i < characterGroup.Length; i++)
        {
            characterGroup[i].active = false;
        }
        exitArea.active = true;
        shopCharacter.active = true;
        nellPlayer.transform.position = shopScenesNellAnimatorScript.transform.position;
        animatorFadeOut.Play("FadeInOut");
        PlayerPrefs.SetInt("StoryComplete1-2", 1);
        Invoke("Action22", 2f);
        // The tea image is hidden last, after the end-of-scene swap.
        teaImage.gameObject.active = false;
    }
    void Action22()
    {
        transform.parent.gameObject.active = false;
    }
    public void Action23() {
        // Slides the first group entry to local x 0 over 2 s. Action24 is invoked when the slide
        // ends.
        bmgCtrlGroup[0].transform.DOLocalMoveX(0, 2f);
        Invoke("Action24", 2);

    }
    void Action24() {
        otherEffectSound[2].Play();
        bmgCtrlGroup[1].GetComponent<AudioSource>().Stop();
        talkBoxGroup.isShow = true;
        talkBoxGroup.ReadButton("Shop-1-B20");
        shopScenesNellAnimatorScript.NellAnimator("Pose");
        teaImage.gameObject.active = true;
        // Fades the tea image's alpha up to 1 over 2 s after it is shown.
        teaImage.DOFade(1, 2);
    }
    public void Action25() {
        // Constraints are cleared first, so the tea's Rigidbody2D can move and rotate. It then
        // gets a velocity of (-2160, 640), and Update starts spinning it.
        teaImage.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.None;
        teaImage.GetComponent<Rigidbody2D>().velocity = new Vector2(-360* 6, 160*4);
        isTeaRotate = true;

    }
}
