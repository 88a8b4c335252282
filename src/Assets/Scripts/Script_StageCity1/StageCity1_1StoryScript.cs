/*
 * Runs the city stage 1 story triggers, chosen by scriptNumber. Numbers "1" and "2" are one-shot
 * dialogue triggers: on contact they freeze Nell, open the talk box and save a PlayerPrefs flag.
 * Number "3" drives a scripted scene each frame. Nell is walked right to x = 42, and a dialogue
 * starts. Then the anim Animator is stepped through StandUp, AttackPre, Attack and Attacked, and
 * when each clip passes its end point the code toggles and moves entries of targetGameObject,
 * shakes the camera and shows more dialogue. The public StoryCheck3Part methods start or continue
 * those steps from outside Update, so number "3" needs at least eight targets and two isActive
 * entries.
 */
using UnityEngine;
using DG.Tweening;
using Com.LuisPedroFonseca.ProCamera2D;

public class StageCity1_1StoryScript : MonoBehaviour
{
    [SerializeField]
    private string scriptNumber;
    [SerializeField]
    private Nell_Script nell;
    [SerializeField]
    private TalkBoxGroupScript talkBoxGroup; // トークのグループ
    [SerializeField]
    private bool isUse; // 当たり判定を使用するかしないか
    [SerializeField]
    private bool isCanCtrl; // プレイヤーのコントローラを掌握された状態で出現するかしないか
    [SerializeField]
    private GameObject[] targetGameObject; // ターゲット用のオブジェクトグループ。
    [SerializeField]
    private bool[] isActive;
    /// <summary>
    /// Holds a copy of the state read at the end of the previous Update, so StoryCheck3 always acts
    /// on last frame's animator state.
    /// </summary>
    private AnimatorStateInfo animatorStateInfo;  // アニメーションステート関連
    public Animator anim;
    void Start()
    {
        if(scriptNumber == "3")
        {
            // The scene opens with targetGameObject[3] playing Defeat. StoryCheck3Part1 later
            // switches it to StandUp.
            targetGameObject[3].GetComponent<Animator>().Play("Defeat");
        }
    }

    // Update is called once per frame
    void Update()
    {
        if(scriptNumber == "3")
        {
            StoryCheck3();
            animatorStateInfo = anim.GetCurrentAnimatorStateInfo(0);
        }
    }
    private void StoryCheck3()
    {
        if (isActive[0] == true)
        {
            // isActive[0] is the walk-in flag, set when Nell enters the trigger. Below x = 42 it
            // holds the right button down with controls locked, so Nell walks on her own.
            if (nell.transform.position.x < 42)
            {
                nell.isCanCtrlJumpSys = false;
                nell.isCanCtrlMoveSys = false;
                nell.isRightButtonPush = true;
            }
            else
            {
                nell.isRightButtonPush = false;
                // Clearing the flag makes the arrival branch run only once, on the first frame
                // Nell reaches x = 42.
                isActive[0] = false;
                nell.isCanCtrlMoveSys = false; // ネルのキーを認証しない
                nell.isCanCtrlJumpSys = false; // ネルのジャンプを認証しない
                nell.isRightButtonPush = false; // 右ボタンを押していない状態
                nell.isLeftButtonPush = false; // 左ボタンを押していない状態
                talkBoxGroup.isShow = true;  // ネルの対話ボックスを表示
                talkBoxGroup.ReadButton("CityStory1-3-1");
                GetComponent<BoxCollider2D>().enabled = false;
            }
        }
        // A normalizedTime above 1.0 means the clip has played through once. Each stage then hands
        // off to the next clip.
        if (animatorStateInfo.IsName("StandUp") && animatorStateInfo.normalizedTime > 1.0f)
        {
            anim.Play("AttackPre");
        }
        if (animatorStateInfo.IsName("AttackPre") && animatorStateInfo.normalizedTime > 1.0f)
        {
            anim.Play("Attack");
        }
        if (animatorStateInfo.IsName("Attack") && animatorStateInfo.normalizedTime > 0.5f)
        {
            // isActive[1] acts as a once-only latch. Without it, the swap, the move and the camera
            // shake would repeat on every frame of the second half of Attack.
            if (isActive[1] == false)
            {
                isActive[1] = true;
                targetGameObject[1].active = false;
                targetGameObject[5].active = true;
                targetGameObject[2].transform.DOMoveX(38.5f, 1, false).SetEase(Ease.OutQuint);
                // Uses the first shake preset in the ProCamera2DShake list, so that list must not
                // be empty.
                var shakePreset = ProCamera2DShake.Instance.ShakePresets[0];
                ProCamera2DShake.Instance.Shake(shakePreset);
            }
        }

        if (animatorStateInfo.IsName("Attack") && animatorStateInfo.normalizedTime > 1.0f)
        {
            anim.Play("Attacked");
            talkBoxGroup.isShow = true;  // ネルの対話ボックスを表示
            talkBoxGroup.ReadButton("CityStory1-3x-1");
        }
        if (animatorStateInfo.IsName("Attacked") && animatorStateInfo.normalizedTime > 1.0f)
        {
            // This runs on every frame the finished Attacked state is sampled. Setting the same
            // active states again has no further effect.
            targetGameObject[3].active = false;
            targetGameObject[4].active = true;
        }
    }
    public void StoryCheck3Part1()
    {
        targetGameObject[3].GetComponent<Animator>().Play("StandUp");
    }
    public void StoryCheck3Part2()
    {
        targetGameObject[1].active = true;
        targetGameObject[5].active = false;
        // Sets targetGameObject[2]'s velocity to (0, 9), an upward launch, after the tween earlier
        // moved it to x = 38.5.
        targetGameObject[2].GetComponent<Rigidbody2D>().velocity = new Vector2(0, 9);
        targetGameObject[6].active = false;
    }
    public void StoryCheck3Part3()
    {
        targetGameObject[7].active = true;
        // Sets actionNumber to 1 on the StaffEnemyScript of the object that StoryCheck3 activates
        // after Attacked.
        targetGameObject[4].GetComponent<StaffEnemyScript>().actionNumber = 1;
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (scriptNumber == "1")
        {
            // The dialogue opens after a 2-second delay, but the flag is saved at once. Leaving
            // the trigger within those 2 seconds does not cancel the delayed dialogue.
            Invoke("StageCity1_1", 2f); // テキストオブジェクト1回目が再生
            PlayerPrefs.SetInt("CityStory1-1-1", 1); // 当スクリプトの再生を確認し、１を記入する。（再生したため）
        }
        if (scriptNumber == "2")
        {
            StageCity1_2(); // テキストオブジェクト1回目が再生
            PlayerPrefs.SetInt("CityStory1-2-1", 1); // 当スクリプトの再生を確認し、１を記入する。（再生したため）
        }
        if (scriptNumber == "3")
        {
            // Number "3" only starts the walk-in here. Its collider is disabled at once so that
            // re-entering does not restart it, and Update does the rest.
            isActive[0] = true;
            GetComponent<BoxCollider2D>().enabled = false;
        }
    }
    private void StageCity1_1()
    {
        nell.isCanCtrlMoveSys = false; // ネルのキーを認証しない
        nell.isCanCtrlJumpSys = false; // ネルのジャンプを認証しない
        nell.isRightButtonPush = false; // 右ボタンを押していない状態
        nell.isLeftButtonPush = false; // 左ボタンを押していない状態
        talkBoxGroup.isShow = true;  // ネルの対話ボックスを表示
        talkBoxGroup.ReadButton("CityStory1-1-1");
        GetComponent<BoxCollider2D>().enabled = false;
    }
    private void StageCity1_2()
    {
        nell.isCanCtrlMoveSys = false; // ネルのキーを認証しない
        nell.isCanCtrlJumpSys = false; // ネルのジャンプを認証しない
        nell.isRightButtonPush = false; // 右ボタンを押していない状態
        nell.isLeftButtonPush = false; // 左ボタンを押していない状態
        talkBoxGroup.isShow = true;  // ネルの対話ボックスを表示
        talkBoxGroup.ReadButton("CityStory1-2-1");
        GetComponent<BoxCollider2D>().enabled = false;
        // Setting the x scale to -1 mirrors Nell, turning her the other way for this dialogue.
        nell.transform.localScale = new Vector3(-1, 1, 1);
    }
}
