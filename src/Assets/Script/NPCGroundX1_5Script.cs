/*
 * This runs a scripted scene with fixed steps. From Awake onward, Update locks the player by
 * clearing Nell's move, jump and button flags every frame. Start queues Step1 two seconds later,
 * and Step1 opens the first dialogue. Steps 2, 3 and 5–8 are public and called from outside. Step2
 * walks Leo right until Update stops him at x = 17.8. Step3 shows the ice-tea image and then
 * resumes dialogue through Step4. Step7 fades the music out, and Step8 hands off to the stage
 * fade.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class NPCGroundX1_5Script : MonoBehaviour
{
    [SerializeField]
    private TalkBoxGroupScript talkBoxGroup;
    [SerializeField]
    private Animator leoAnim;
    [SerializeField]
    private bool isLeoRightMove;
    [SerializeField]
    private GameObject iceTea;
    [SerializeField]
    private Nell_Script nell_Script;
    [SerializeField]
    private StageSystemScript1_5 stageSystemScript1_5;
    [SerializeField]
    private GameObject bgmEnd;
    [SerializeField]
    private GameObject lizi;
    void Awake()
    {
        nell_Script.isLeftButtonPush = false;
        nell_Script.isRightButtonPush = false;
    }
    void Start()
    {
        Invoke("Step1",2f);
        Destroy(lizi);
    }
    void Update()
    {
        // Because these flags are cleared each frame, the player stays locked for as long as this
        // component is enabled.
        nell_Script.isCanCtrlJumpSys = false;
        nell_Script.isCanCtrlMoveSys = false;
        nell_Script.isLeftButtonPush = false;
        nell_Script.isRightButtonPush = false;
        if (isLeoRightMove)
        {
            leoAnim.transform.parent.GetComponent<Rigidbody2D>().velocity = new Vector2(2.5f, 0);
            // At 2.5 units per second, Leo walks until his parent passes x = 17.8. The flag is
            // then cleared, so this block runs only once per Step2.
            if (leoAnim.transform.parent.position.x >= 17.8f)
            {
                isLeoRightMove = false;
                // The read button is shown again so the dialogue can move forward once Leo has
                // stopped.
                talkBoxGroup.readButton.active = true;
                leoAnim.transform.parent.GetComponent<Rigidbody2D>().velocity = new Vector2(0,0);
                leoAnim.Play("Idle");
            }
        }
    }
    void Step1()
    {
        bgmEnd.active = true;
        talkBoxGroup.isShow = true;
        leoAnim.Play("Wave1");
        talkBoxGroup.ReadButton("Text1-5-Demo1");
    }
    public void Step2()
    {
        leoAnim.Play("Move");
        isLeoRightMove = true;
   
    }
    public void Step3()
    {
        iceTea.transform.DOLocalMoveX(0, 0.2f).SetEase(Ease.Linear);
        iceTea.GetComponent<Image>().DOFade(1, 0.2f).SetEase(Ease.Linear);
        // The image slides to x = 0 and fades in over 0.2 s, holds until 1.5 s, then moves to 50
        // and fades out by 1.7 s. Step4 fires at 2 s, after the image is gone.
        iceTea.transform.DOLocalMoveX(50, 0.2f).SetEase(Ease.Linear).SetDelay(1.5f);
        iceTea.GetComponent<Image>().DOFade(0, 0.2f).SetEase(Ease.Linear).SetDelay(1.5f);
        Invoke("Step4", 2f);
    }
    void Step4()
    {
        talkBoxGroup.isShow = true;
        talkBoxGroup.ReadButton("Text1-5-Demo5");
    }
    public void Step5()
    {
        leoAnim.Play("Wave2");
    }
    public void Step6()
    {
        nell_Script.isPose = true;
    }
    public void Step7()
    {
        // The 0.5 s delay matches the music fade below, so Step8 starts as the volume reaches
        // zero.
        Invoke("Step8", 0.5f);
        // The volume controller is disabled first, so that component no longer runs on this object
        // while the fade lowers the AudioSource volume.
        bgmEnd.GetComponent<BGMVolumeCtrlScript>().enabled=false;
        bgmEnd.GetComponent<AudioSource>().DOFade(0f, 0.5f);

    }
    public void Step8()
    {
        stageSystemScript1_5.FadeIn1();
    }
}
