/*
 * Plays out a scripted hurt sequence for Tredre and shows the first dialogue box, while freezing
 * Nell's controls for as long as a talk box is open. Progress lives in the part counter and is
 * driven by the Animator's current state, so every transition in Update needs both the right part
 * and the right animation. When isLife.isLife turns false, a hurt animation plays, then the next
 * lying pose plays and isLife is reset to true. ShowBox arms the input lock through isActive, and
 * Update lifts it once talkBoxGroup.isShow turns false.
 */
using UnityEngine;

public class TredreSceneTScript : MonoBehaviour
{
    [SerializeField] private Nell_Script nell;
    [SerializeField] private TalkBoxGroupScript talkBoxGroup;
    public bool isTalkBoxShow;
    /// <summary>
    /// Dialogue key handed to talkBoxGroup.ReadButton by ShowBox; Start sets it to "T-T7-1".
    /// </summary>
    public string trainNumber;
    bool isActive, isButtonCanShow;
    [SerializeField] private IsLifeCheck isLife;

    /// <summary>
    /// Stage counter: 0 and 1 wait for a hit in poses P1 and P2, 2 waits for the hurt clip to end,
    /// and 3 is the last pose, which goes back to 2 on each new hit.
    /// </summary>
    public int part;
    [SerializeField] private Animator animator;
    AnimatorStateInfo animStateInfo;

    [SerializeField] GameObject[] sigh;

    void Start()
    {
        trainNumber = "T-T7-1";
    }

    // Update is called once per frame
    void Update()
    {
        animStateInfo = animator.GetCurrentAnimatorStateInfo(0);

        // The first hit swaps which sigh object is active and opens the dialogue, unlike the later
        // hits.
        if (part == 0 && isLife.isLife == false && animStateInfo.IsName("TredreLayNormalP1"))
        {
            sigh[0].active = false;
            sigh[1].active = true;
            animator.Play("TredreHurt");

            ShowBox();
        }

        // Past 95% of the hurt clip the next pose starts, and isLife is reset so the next hit can
        // be detected.
        if (animStateInfo.normalizedTime > 0.95f && animStateInfo.IsName("TredreHurt") && part == 0)
        {
            animator.Play("TredreLayNormalP2");
            isLife.isLife = true;
            part = 1;
        }

        if (part == 1 && isLife.isLife == false && animStateInfo.IsName("TredreLayNormalP2"))
        {
            // This only changes the key for a later ShowBox call; this branch opens no box itself.
            trainNumber = "T-T8-1";
            animator.Play("TredreHurt");
            part = 2;
        }

        if (animStateInfo.normalizedTime > 0.95f && animStateInfo.IsName("TredreHurt") && part == 2)
        {
            animator.Play("TredreLayNormalP3");
            isLife.isLife = true;
            part = 3;
        }

        if (part == 3 && isLife.isLife == false && animStateInfo.IsName("TredreLayNormalP3"))
        {
            animator.Play("TredreHurt");
            part = 2;
        }

        if (part == 3 && animStateInfo.IsName("TredreHurt") == false)
        {
            animator.Play("TredreLayNormalP3");
        }

        // The hit collider is on only while Nell is falling (negative vertical velocity) and no
        // talk box is open.
        if (nell.gameObject.GetComponent<Rigidbody2D>().velocity.y < 0 && talkBoxGroup.isShow == false)
        {
            isLife.GetComponent<BoxCollider2D>().enabled = true;
        }
        else
        {
            isLife.GetComponent<BoxCollider2D>().enabled = false;
        }

        // While the box is open, movement, jumping, held direction buttons and sign reading are
        // all turned off. On the first frame after it closes, control is restored and isActive is
        // cleared, so the restore runs only once.
        if (isActive) 
        {
            if (talkBoxGroup.isShow == true)
            {
                nell.isCanCtrlMoveSys = false;
                nell.isCanCtrlJumpSys = false;
                nell.isRightButtonPush = false;
                nell.isLeftButtonPush = false;
                sigh[0].GetComponent<SighScript2>().isCanRead = false;
                sigh[1].GetComponent<SighScript2>().isCanRead = false;
            }
            else
            {
                nell.isCanCtrlMoveSys = true;
                nell.isCanCtrlJumpSys = true;
                sigh[0].GetComponent<SighScript2>().isCanRead = true;
                sigh[1].GetComponent<SighScript2>().isCanRead = true;
            }

            if (talkBoxGroup.isShow == false)
            {
                isTalkBoxShow = false;
                isActive = false;
            }
        }
    }

    public void ShowBox() 
    {
        isActive = true;
        talkBoxGroup.isShow = true;
        talkBoxGroup.ReadButton(trainNumber);
    }
}
