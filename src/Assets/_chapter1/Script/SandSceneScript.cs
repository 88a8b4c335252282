/*
 * Plays a scripted beach cutscene built from timed steps on the characters, the camera shake and
 * the dialogue box. Start schedules Action1 to Action10 at fixed times after scene start, and
 * Action10 opens the first dialogue. The public Action11 onward are not called from Start; several
 * of them chain onward with Invoke, for example Action14 to Action15 to Action16, or Action30
 * through Action33 to MainMenuReturn. The steps talk to Update only through the isShake, isJump
 * and isMove flags, which Update reads every frame to drive shake force, jump landing and walking.
 */
using System;
using UnityEngine;

using Com.LuisPedroFonseca.ProCamera2D;

using DG.Tweening;

public class SandSceneScript : MonoBehaviour
{
    [SerializeField]
    ProCamera2D proCamera2D;

    [SerializeField]
    CameraTarget cameraTarget;

    [SerializeField]
    GameObject crabout;

    [SerializeField]
    GameObject craboutTar;

    [SerializeField]
    CameraShakeCheck cameraShakeCheck;

    [SerializeField]
    CameraFollow cameraFollow;

    [SerializeField]
    GameObject targetShake;

    [SerializeField]
    bool isShake;

    [SerializeField]
    GameObject sailboat;
    [SerializeField]
    GameObject floatingbarrel;

    [SerializeField]
    GameObject explosion;

    [SerializeField]
    GameObject nell;
    [SerializeField]
    GameObject nellTail;

    [SerializeField]
    AudioSource jumpSound;
    [SerializeField]
    AudioSource littleJumpSound;

    [SerializeField]
    GameObject leo;
    [SerializeField]
    AudioSource jumpBigSound;

    [SerializeField]
    GameObject leoMask;

    [SerializeField]
    bool isJump;

    [SerializeField]
    TalkBoxGroupScript talkBoxGroupScript;

    [SerializeField]
    bool isMove;

    [SerializeField]
    FadeInOutScript fadeAll;

    [SerializeField]
    SandSoundFadeIn sandSoundFadeIn;

    // Start is called before the first frame update
    void Start()
    {
        // Overwrites the first camera target, so ProCamera2D must already hold at least one target
        // entry.
        proCamera2D.CameraTargets[0] = cameraTarget;

        // Crabout arrives at x -3.59 in 7 seconds, the same moment Action1 switches it to idle;
        // craboutTar uses the default ease over 9 seconds, so it keeps drifting until Action2.
        crabout.transform.DOMoveX(-3.59f, 7).SetEase(Ease.Linear);
        craboutTar.transform.DOMoveX(-3.29f, 9);

        // Invoke looks methods up by string name, so renaming any Action method silently stops it
        // from firing. All delays count from Start, so Action4 at 11.03 fires as the 0.03-second
        // sailboat tween from Action3 at 11 ends.
        Invoke("Action1", 7f);
        Invoke("Action2", 9f);
        Invoke("Action3", 11f);
        Invoke("Action4", 11.03f);
        Invoke("Action5", 11.53f);
        Invoke("Action6", 12.38f);
        Invoke("Action7", 14f);
        Invoke("Action8", 14.5f);
        Invoke("Action9", 16.5f);

        Invoke("Action10", 17.5f);
    }

    // Update is called once per frame
    void Update()
    {
        // The local x of targetShake is used as a shake-force dial, so tweening that x ramps the
        // shake up and down. Nothing here clears isShake, so the force keeps following the dial
        // after it returns to 0.
        if (isShake)
        {
            cameraFollow.shakeForce = targetShake.transform.localPosition.x;
        }

        if (isJump)
        {
            // While Nell falls faster than 1 unit per second above y -1.8, the jump-down pose
            // plays. Once at or below -1.8, Nell is snapped to -1.8 with gravity and vertical
            // velocity zeroed, so the body stops there and does not keep falling. isJump is then
            // cleared, which ends this check.
            if (nell.GetComponent<Rigidbody2D>().velocity.y < -1 && nell.transform.localPosition.y > -1.8f)
            {
                nell.GetComponent<Animator>().Play("JumpDown");
                nellTail.GetComponent<Animator>().Play("JumpDown");
            }
            else if (nell.transform.localPosition.y <= -1.8f)
            {
                nell.GetComponent<Rigidbody2D>().gravityScale = 0;
                nell.GetComponent<Rigidbody2D>().velocity = new Vector2(nell.GetComponent<Rigidbody2D>().velocity.x, 0);
                nell.transform.localPosition = new Vector3(nell.transform.localPosition.x, -1.8f, nell.transform.localPosition.z);
                nell.GetComponent<Animator>().Play("Idle");
                nellTail.GetComponent<Animator>().Play("Idle");
                isJump = false;
            }
        }

        // Velocity is reassigned every frame, so both characters walk right at 3 units per second
        // whatever other forces act on them. Nothing in this class clears isMove.
        if (isMove)
        {
            nell.GetComponent<Rigidbody2D>().velocity = new Vector2(3f, 0);
            leo.GetComponent<Rigidbody2D>().velocity = new Vector2(3f, 0);
        }
    }

    void Action1()
    {
        crabout.GetComponent<Animator>().Play("CraboutIdle");
    }

    void Action2()
    {
        cameraShakeCheck.shakeTime = 99;

        isShake = true;

        // Ramps the shake dial from its current x to 0.1 over 2 seconds.
        targetShake.transform.DOLocalMoveX(0.1f, 2f);
    }

    void Action3()
    {
        sailboat.transform.DOMoveX(-9.29f, 0.03f).SetEase(Ease.Linear);
    }

    void Action4()
    {
        // Random.Range with ints excludes the upper bound, so the index stays in 0 to Count-1;
        // with no presets, index 0 is out of range.
        ShakePreset randomShake = ProCamera2DShake.Instance.ShakePresets[UnityEngine.Random.Range(0, ProCamera2DShake.Instance.ShakePresets.Count)];
        ProCamera2DShake.Instance.Shake(randomShake);

        // The dial holds for 1 second and then eases back to 0 over 1 second, so the shake force
        // fades 2 seconds after the blast.
        targetShake.transform.DOLocalMoveX(0, 1f).SetDelay(1);
        floatingbarrel.active = false;
        explosion.active = true;
        crabout.GetComponent<Animator>().Play("CraboutScare");
    }

    void Action5()
    {
        // Flips crabout to face the other way and zeroes its z before the escape run. The
        // 0.25-second hop and the run delayed by 0.25 seconds end 0.85 seconds later, at 11.53 +
        // 0.85 = 12.38, exactly when Action6 hides it.
        crabout.transform.localScale = new Vector3(-1, 1, 1);
        crabout.GetComponent<Animator>().Play("CraboutEscape");
        crabout.transform.position = new Vector3(crabout.transform.position.x, crabout.transform.position.y, 0);
        crabout.transform.DOMove(new Vector3(-2.4f, -2.05f, 0), 0.25f).SetEase(Ease.Linear);
        crabout.transform.DOMoveX(2.17f, 0.6f).SetDelay(0.25f).SetEase(Ease.Linear);
    }

    void Action6()
    {
        crabout.active = false;
    }

    void Action7()
    {
        nell.GetComponent<Animator>().Play("Move");
        nellTail.GetComponent<Animator>().Play("Move");
        nell.transform.DOLocalMoveX(-2.48f, 0.5f);
    }

    void Action8()
    {
        // Three small hops start 0, 0.25 and 0.5 seconds in, each with a Y tween, a 0.1 step left
        // and a jump sound. At 0.75 seconds a 1.25-second run to x 2.7 starts and Action8_1 flips
        // Nell. The run ends at 14.5 + 0.75 + 1.25 = 16.5, the moment Action9 sets idle.
        nell.GetComponent<SpriteRenderer>().sortingOrder = 5;
        nellTail.GetComponent<SpriteRenderer>().sortingOrder = 5;
        nell.transform.DOLocalMoveY(-2.1f, 0.2f);
        nell.transform.DOLocalMoveX(-2.58f, 0.2f).SetEase(Ease.Linear);
        // The first hop's sound plays at once; the later two go through Invoke so they line up
        // with their delayed tweens.
        Action8J();

        nell.transform.DOLocalMoveY(-1.6f, 0.25f).SetDelay(0.25f);
        nell.transform.DOLocalMoveX(-2.68f, 0.2f).SetDelay(0.25f).SetEase(Ease.Linear);
        Invoke("Action8J", 0.25f);

        nell.transform.DOLocalMoveY(-1.1f, 0.25f).SetDelay(0.5f);
        nell.transform.DOLocalMoveX(-2.78f, 0.2f).SetDelay(0.5f).SetEase(Ease.Linear);
        Invoke("Action8J", 0.5f);

        nell.transform.DOLocalMoveX(2.7f, 1.25f).SetDelay(0.75f).SetEase(Ease.Linear);
        Invoke("Action8_1", 0.75f);
    }

    void Action8J()
    {
        littleJumpSound.Play();
    }

    void Action8_1()
    {
        nell.transform.localScale = new Vector3(-1, 1, 1);
    }

    void Action9()
    {
        nell.GetComponent<Animator>().Play("Idle");
        nellTail.GetComponent<Animator>().Play("Idle");
    }

    public void Action10()
    {
        // Shows the talk box and starts it at the dialogue entry given by key; later steps use the
        // same pattern with other keys.
        talkBoxGroupScript.isShow = true;
        talkBoxGroupScript.ReadButton("Sand1-1-1");
    }

    public void Action11()
    {
        // Nell goes idle after 1 second, then at 2 seconds Action12 switches to the shoot pose and
        // opens the next dialogue.
        Invoke("Action11_1", 1);
        Invoke("Action12", 2);
    }
    public void Action11_1()
    {
        nell.GetComponent<Animator>().Play("Idle");
        nellTail.GetComponent<Animator>().Play("Idle");
    }

    public void Action12()
    {
        nell.GetComponent<Animator>().Play("Shoot");
        nellTail.GetComponent<Animator>().Play("Shoot");

        talkBoxGroupScript.isShow = true;
        talkBoxGroupScript.ReadButton("Sand1-1-3");
    }

    public void Action13()
    {
        nell.GetComponent<Animator>().Play("Idle");
        nellTail.GetComponent<Animator>().Play("Idle");

        Invoke("Action14", 1f);
    }

    public void Action14()
    {
        nell.GetComponent<Animator>().Play("JumpUp");
        nellTail.GetComponent<Animator>().Play("JumpUp");
        // Gravity 3 with an upward speed of 18 gives the arc, and the linear X tween carries Nell
        // to 7.77 over 1.28 seconds. Setting isJump hands the landing to Update, and Action15 runs
        // 1.5 seconds later, after that tween has ended.
        nell.GetComponent<Rigidbody2D>().gravityScale = 3;
        nell.GetComponent<Rigidbody2D>().velocity = new Vector2(nell.GetComponent<Rigidbody2D>().velocity.x, 18f);
        nell.transform.DOLocalMoveX(7.77f, 1.28f).SetEase(Ease.Linear);
        jumpSound.Play();
        isJump = true;

        Invoke("Action15", 1.5f);
    }

    public void Action15()
    {
        nell.GetComponent<Animator>().Play("Move");
        nellTail.GetComponent<Animator>().Play("Move");
        // Only the horizontal speed is replaced, so any remaining fall and the Update landing
        // check are untouched. Nell walks right for 2 seconds until Action16 zeroes the x speed.
        nell.GetComponent<Rigidbody2D>().velocity = new Vector2(3f, nell.GetComponent<Rigidbody2D>().velocity.y);
        craboutTar.transform.DOMoveX(1.5f, 2f).SetEase(Ease.Linear);

        Invoke("Action16", 2);
    }

    public void Action16()
    {
        nell.GetComponent<Animator>().Play("Idle");
        nellTail.GetComponent<Animator>().Play("Idle");
        nell.GetComponent<Rigidbody2D>().velocity = new Vector2(0, nell.GetComponent<Rigidbody2D>().velocity.y);

        talkBoxGroupScript.isShow = true;
        talkBoxGroupScript.ReadButton("Sand1-1-4");
    }

    public void Action17()
    {
        craboutTar.transform.DOMoveX(6f, 2f).SetEase(Ease.Linear);
        Invoke("Action18", 2);
    }

    public void Action18()
    {
        leo.GetComponent<Animator>().Play("JumpUp");
        // Leo rises to y 10.64 in 0.5 seconds, stays up until Action19 one second later, then
        // drops, ducks and idles in 0.5-second steps before Action22 opens dialogue.
        leo.transform.DOMoveY(10.64f, 0.5f).SetEase(Ease.OutQuint);
        jumpBigSound.Play();

        Invoke("Action19", 1);
    }

    public void Action19()
    {
        leo.GetComponent<Animator>().Play("JumpDown");
        leo.GetComponent<SpriteRenderer>().sortingOrder = 5;
        // After the mask is destroyed, leoMask no longer refers to a live object, so this step
        // works as intended only on its first run.
        Destroy(leoMask);
        // A zero-length tween sets x at once while Leo is off screen, before the fall.
        leo.transform.DOMoveX(8.82f, 0);
        leo.transform.DOMoveY(-1.73f, 0.5f).SetEase(Ease.InQuart);

        Invoke("Action20", 0.5f);
    }

    public void Action20()
    {
        leo.GetComponent<Animator>().Play("Duck");
        Invoke("Action21", 0.5f);
    }

    public void Action21()
    {
        leo.GetComponent<Animator>().Play("Idle");
        Invoke("Action22", 0.5f);
    }

    public void Action22()
    {
        talkBoxGroupScript.isShow = true;
        talkBoxGroupScript.ReadButton("Sand1-1-5");
    }

    public void Action23()
    {
        Invoke("Action24", 1.5f);
    }

    public void Action24()
    {
        Action34();

        talkBoxGroupScript.isShow = true;
        talkBoxGroupScript.ReadButton("Sand1-1-8");
    }

    public void Action25()
    {
        Invoke("Action26", 2f);
    }

    public void Action26()
    {
        talkBoxGroupScript.isShow = false;
    }

    public void Action27()
    {
        nell.GetComponent<Animator>().Play("Move");
        nellTail.GetComponent<Animator>().Play("Move");
        nell.transform.localScale = new Vector3(1, 1, 1);
        nell.transform.DOLocalMoveX(10.5f, 3f).SetEase(Ease.Linear);

        Invoke("Action28", 3);
    }

    public void Action28()
    {
        nell.GetComponent<Animator>().Play("Idle");
        nellTail.GetComponent<Animator>().Play("Idle");
        // Plays idle at 1.5 times speed for 2 seconds until Action29 resets it to 1.
        nell.GetComponent<Animator>().speed = 1.5f;
        nell.transform.localScale = new Vector3(-1, 1, 1);

        talkBoxGroupScript.isShow = true;
        talkBoxGroupScript.ReadButton("Sand1-1-15");

        Invoke("Action29", 2);
    }

    public void Action29()
    {
        nell.GetComponent<Animator>().Play("Idle");
        nellTail.GetComponent<Animator>().Play("Idle");
        nell.GetComponent<Animator>().speed = 1f;
    }

    public void Action30()
    {
        nell.GetComponent<Animator>().Play("Move");
        leo.GetComponent<Animator>().Play("Move");
        leo.transform.localScale = new Vector3(-1, 1, 1);
        // From here the ending runs on timers alone: dialogue at 2 seconds, box hidden at 4, fades
        // at 6 and scene load at 8, while isMove keeps both characters walking.
        isMove = true;

        Invoke("Action31", 2);
    }

    public void Action31()
    {
        talkBoxGroupScript.ReadButton("Sand1-1-52");
        Invoke("Action32", 2);
    }

    public void Action32()
    {
        talkBoxGroupScript.isShow = false;
        Invoke("Action33", 2);
    }

    public void Action33()
    {
        fadeAll.FadeIn2();
        sandSoundFadeIn.Fade();
        Invoke("MainMenuReturn", 2);
    }


    public void Action34()
    {
        leo.GetComponent<Animator>().Play("Seye");
    }

    public void Action35()
    {
        // A smaller hop than Action14, with speed 10 straight up and no horizontal motion; it uses
        // the same isJump landing in Update.
        nell.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 10);
        nell.GetComponent<Animator>().Play("JumpUp");
        nellTail.GetComponent<Animator>().Play("JumpUp");
        nell.GetComponent<Rigidbody2D>().gravityScale = 3;
        jumpSound.Play();
        isJump = true;
    }

    public void Action36()
    {
        leo.GetComponent<Animator>().Play("Mockery");
    }

    public void Action37()
    {
        leo.GetComponent<Animator>().Play("Pokerface");
    }

    public void Action38()
    {
        leo.GetComponent<Animator>().Play("Coldsmile");
    }

    public void Action39()
    {
        leo.GetComponent<Animator>().Play("Yey");
    }

    public void Action40()
    {
        leo.GetComponent<Animator>().Play("Sumg");
    }

    public void Action41()
    {
        nell.GetComponent<Animator>().Play("Duck");
        nellTail.GetComponent<Animator>().Play("Duck");
    }

    public void Action42()
    {
        leo.GetComponent<Animator>().Play("Pose");
    }

    public void Action43()
    {
        nell.GetComponent<Animator>().Play("Idle");
        nellTail.GetComponent<Animator>().Play("Idle");
    }

    void MainMenuReturn()
    {
        // Loads the scene at build index 1.
        Application.LoadLevel(1);
    }
}
