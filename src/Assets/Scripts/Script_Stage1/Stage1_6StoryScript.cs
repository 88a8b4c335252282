/*
 * Runs the stage 1-6 story triggers, chosen by scriptNumber. Number "1" plays a dialogue where
 * targetGameObject[0] walks off to the left, and number "2" plays a dialogue that keeps
 * targetGameObject[1] hidden until it ends. Start reads the PlayerPrefs flags "1-6LeoRead" and
 * "1-6TLeoRead" so that a scene already seen is skipped, destroying targetGameObject[0] along with
 * the trigger. The numbered public methods advance each sequence step by step. Some of them chain
 * by name through Invoke, so renaming one breaks its timer.
 */
using UnityEngine;
using DG.Tweening;
using Com.LuisPedroFonseca.ProCamera2D;

public class Stage1_6StoryScript : MonoBehaviour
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


    void Start()
    {
        if (PlayerPrefs.GetInt("1-6LeoRead") == 1)
        {
            if (scriptNumber == "1")
            {
                Destroy(targetGameObject[0]);
                Destroy(gameObject);
            }
        }
        // The numbered trigger indexes targetGameObject[0] on either path here, so its array needs
        // at least one entry, and two for number "2".
        if (PlayerPrefs.GetInt("1-6TLeoRead") == 1)
        {
            if (scriptNumber == "2")
            {
                Destroy(targetGameObject[0]);
                Destroy(gameObject);
            }
        }
        // If number "2" has not been seen yet, targetGameObject[1] stays inactive until
        // stage1_6_T3 turns it on after the dialogue. Once the flag is set, it keeps whatever
        // active state the scene gave it.
        if(scriptNumber == "2")
        {
            if(PlayerPrefs.GetInt("1-6TLeoRead") == 0)
            {
                targetGameObject[1].active = false;
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (scriptNumber == "1")
        {
            stage1_6_1();
            PlayerPrefs.SetInt("1-6LeoRead", 1); // 当スクリプトの再生を確認し、１を記入する。（再生したため）
        }

        if (scriptNumber == "2")
        {
            stage1_6_T1();
            PlayerPrefs.SetInt("1-6TLeoRead", 1); // 当スクリプトの再生を確認し、１を記入する。（再生したため）
        }
    }
    public void stage1_6_T1()
    {
        nell.isCanCtrlMoveSys = false; // ネルのキーを認証しない
        nell.isCanCtrlJumpSys = false; // ネルのジャンプを認証しない
        nell.isRightButtonPush = false; // 右ボタンを押していない状態
        nell.isLeftButtonPush = false; // 左ボタンを押していない状態
        talkBoxGroup.isShow = true;  // ネルの対話ボックスを表示
        talkBoxGroup.ReadButton("1-6-T1");
        GetComponent<BoxCollider2D>().enabled = false;
    }
    public void stage1_6_T2()
    {
        nell.isCanCtrlMoveSys = true; // ネルのキーを認証
        nell.isCanCtrlJumpSys = true; // ネルのジャンプを認証
        // The 0.2-second delay brings targetGameObject[1] back just after control returns, not in
        // the same frame.
        Invoke("stage1_6_T3", 0.2f);
    }
    public void stage1_6_T3()
    {
        targetGameObject[1].active = true;
    }
    public void stage1_6_1()
    {
        nell.isCanCtrlMoveSys = false; // ネルのキーを認証しない
        nell.isCanCtrlJumpSys = false; // ネルのジャンプを認証しない
        nell.isRightButtonPush = false; // 右ボタンを押していない状態
        nell.isLeftButtonPush = false; // 左ボタンを押していない状態
        talkBoxGroup.isShow = true;  // ネルの対話ボックスを表示
        talkBoxGroup.ReadButton("1-6-1");
        GetComponent<BoxCollider2D>().enabled = false;
        // Sets the object's scale to (1, 1, 1), so a mirrored x scale is flipped back before the
        // walk-off begins.
        targetGameObject[0].transform.localScale = new Vector3(1, 1, 1);
    }
    public void stage1_6_2()
    {
        targetGameObject[0].GetComponent<Animator>().Play("Move");
        // Walks the object to world x = -18 over 6 seconds at constant speed. The two timers below
        // fire partway through, at 2.5 and 5 seconds, while the tween is still running.
        targetGameObject[0].transform.DOMoveX(-18, 6, false).SetEase(Ease.Linear);
        Invoke("stage1_6_3", 2.5f);
        Invoke("stage1_6_4", 5f);
    }
    public void stage1_6_3()
    {
        talkBoxGroup.isShow = true;  // ネルの対話ボックスを表示
        talkBoxGroup.ReadButton("1-6-5");
        // Resets Nell's scale to (1, 1, 1), so a mirrored x scale is flipped back during the
        // follow-up line.
        nell.transform.localScale = new Vector3(1, 1, 1);
    }
    public void stage1_6_4()
    {
        // Reactivates the talk box's read button at the 5-second mark.
        talkBoxGroup.readButton.active = true;
    }
    public void stage1_6_5()
    {
        nell.isCanCtrlMoveSys = true; // ネルのキーを認証
        nell.isCanCtrlJumpSys = true; // ネルのジャンプを認証
    }
    public void stage1_T6_1()
    {
        nell.isCanCtrlMoveSys = false; // ネルのキーを認証しない
        nell.isCanCtrlJumpSys = false; // ネルのジャンプを認証しない
        nell.isRightButtonPush = false; // 右ボタンを押していない状態
        nell.isLeftButtonPush = false; // 左ボタンを押していない状態
        talkBoxGroup.isShow = true;  // ネルの対話ボックスを表示
        talkBoxGroup.ReadButton("1-6-T1");
        GetComponent<BoxCollider2D>().enabled = false;
        // Matches stage1_6_1, except it opens the "1-6-T1" dialogue.
        targetGameObject[0].transform.localScale = new Vector3(1, 1, 1);
    }
}
