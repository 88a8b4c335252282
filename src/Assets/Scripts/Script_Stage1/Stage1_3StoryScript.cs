/*
 * Runs two one-time dialogue triggers for stage 1-3, chosen by the scriptNumber string "1" or "2".
 * Start checks a PlayerPrefs flag for each one and destroys the trigger if its scene has already
 * played. On contact, a trigger freezes Nell's controls, opens the talk box with its dialogue key,
 * disables its own collider and saves the flag. RecoverCtrl hands movement and jumping back to
 * Nell.
 */
using UnityEngine;
using DG.Tweening;
using Com.LuisPedroFonseca.ProCamera2D;

public class Stage1_3StoryScript : MonoBehaviour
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
        // Note：Ｓｔｅｐ１-３用のストーリーイベントテキストを再生済かどうかを判断する為に、各テキストのイベント開始時点で「１」を記入し、
        // 更に２回再生されないように設定するべきです。
        if (PlayerPrefs.GetInt("1-3LeoRead1") == 1)
        {
            // A flag from another number does not remove this trigger. Each number checks only its
            // own key, and PlayerPrefs.GetInt returns 0 when the key has never been saved.
            if (scriptNumber == "1")
            {
                Destroy(gameObject);
            }
        }
        if (PlayerPrefs.GetInt("1-3LeoRead2") == 1)
        {
            if (scriptNumber == "2")
            {
                Destroy(gameObject);
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// No tag is checked, so any collider entering the trigger starts the scene. The saved flag
    /// only takes effect on the next Start.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (scriptNumber == "1")
        {
            stage1_3_1(); // テキストオブジェクト1回目が再生
            PlayerPrefs.SetInt("1-3LeoRead1", 1); // 当スクリプトの再生を確認し、１を記入する。（再生したため）
        }
        if (scriptNumber == "2")
        {
            stage1_3_15(); // テキストオブジェクト1回目が再生
            PlayerPrefs.SetInt("1-3LeoRead2", 1); // 当スクリプトの再生を確認し、１を記入する。（再生したため）
        }
    }
    public void stage1_3_1()
    {
        nell.isCanCtrlMoveSys = false; // ネルのキーを認証しない
        nell.isCanCtrlJumpSys = false; // ネルのジャンプを認証しない
        nell.isRightButtonPush = false; // 右ボタンを押していない状態
        nell.isLeftButtonPush = false; // 左ボタンを押していない状態

        if (nell.GetComponent<Rigidbody2D>().velocity.y > 0)  //  もしもネルの垂直力が＞０だった時…
        {
            // Only upward motion is cancelled, so Nell stops rising mid-jump but still falls to
            // the ground while the dialogue shows.
            nell.GetComponent<Rigidbody2D>().velocity = new Vector2(nell.GetComponent<Rigidbody2D>().velocity.x, 0); //  現在の情報をリセット
        }
        talkBoxGroup.isShow = true;  // ネルの対話ボックスを表示
        talkBoxGroup.ReadButton("1-3-1L");
        // Disabling the collider stops the scene from restarting in this session, because the flag
        // above is only read in Start.
        GetComponent<BoxCollider2D>().enabled = false;
    }
    public void stage1_3_15()
    {
        nell.isCanCtrlMoveSys = false; // ネルのキーを認証しない
        nell.isCanCtrlJumpSys = false; // ネルのジャンプを認証しない
        nell.isRightButtonPush = false; // 右ボタンを押していない状態
        nell.isLeftButtonPush = false; // 左ボタンを押していない状態

        if (nell.GetComponent<Rigidbody2D>().velocity.y > 0)  //  もしもネルの垂直力が＞０だった時…
        {
            nell.GetComponent<Rigidbody2D>().velocity = new Vector2(nell.GetComponent<Rigidbody2D>().velocity.x, 0); //  現在の情報をリセット
        }
        talkBoxGroup.isShow = true;  // ネルの対話ボックスを表示
        talkBoxGroup.ReadButton("1-3-15L");
        GetComponent<BoxCollider2D>().enabled = false;
    }
    public void RecoverCtrl()
    {
        // Clears only the two control locks. The button-press flags stay false, as the stage
        // methods left them.
        nell.isCanCtrlMoveSys = true;
        nell.isCanCtrlJumpSys = true;
    }
}
