/*
 * Runs the Step 1-3 clear sequence and a hold-to-fire rocket barrage. Start fills pools of rockets
 * and vertical fire rockets parked off screen and takes the BGM source from the object named
 * "BGM". Every frame Update counts down a shot timer and calls RocketLauncher, which reuses pooled
 * rockets near the camera while isFire is held. When Nell enters this trigger, isClear starts a
 * chain of timed and position-based steps: pose, walk, dialog, a scenery and music swap, a
 * leftward camera scroll, then clear text, fade and a scene load. One-shot flags such as
 * isTalkBoxShow, isBGMStart and isOver keep each step from repeating.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using Com.LuisPedroFonseca.ProCamera2D;

public class StageSystemScript1_3 : MonoBehaviour
{
    // Note : 当該スクリプトは、Step1-3専用のスクリプトです。


    public bool isClear; // Step1-3をクリアしたかどうかを確認
    public Rigidbody2D playerRigidbody2D; // プレイヤー変数用
    [SerializeField]
    private AudioSource audioSourceBGM;
    [SerializeField]
    private AudioSource audioSourceBGM2;
    [SerializeField]
    private GameObject clearSound;
    [SerializeField]
    private Nell_Script nell_Script;
    [SerializeField]
    private ProCamera2D proCamera2D;
    [SerializeField]
    private ProCamera2DCinematics Cinematics;
    [SerializeField]
    private GameObject cameraTransform;
    [SerializeField]
    private bool isPlayerMove; // プレイヤーが動いているかどうかを確認
    private bool isAwardStart; // クリア後アワード開始
    [SerializeField]
    private CameraFollow cameraFollow;
    // ロケットランチャー
    [SerializeField]
    private GameObject rocketButton;
    [SerializeField]
    private GameObject rocketObj;
    [SerializeField]
    private GameObject cameraObj; // カメラ位置
    [SerializeField]
    private GameObject[] mouseGroup; // ゲーム各カメラ位置
    [SerializeField]
    private GameObject[] rocket; // ロケットオブジェクト
    [SerializeField]
    private GameObject[] fireRocket; // 高速垂直弾道オブジェクト
    [SerializeField]
    private GameObject fireRocketObj; // 高速垂直弾道オブジェ
    [SerializeField]
    private GameObject rocketGroup; // オブジェクトグループ
    [SerializeField]
    private int rocketGroupNumber;
    [SerializeField]
    private int fireRocketGroupNumber;
    [SerializeField]
    private bool isFire;
    [SerializeField]
    private GameObject[] aimGroup;
    /// <summary>
    /// Shot cooldown in seconds. Update lowers it every frame and it is reset only when a shot
    /// fires, so after an idle spell the first press fires at once.
    /// </summary>
    private float rocketTime;
    [SerializeField]
    private GameObject trapGroup;
    private bool isBGMStart;
    public StageClearTextScript[] stageClearText;
    [SerializeField]
    private FadeInOutScript fade;
    private bool isFadeing;
    private bool isOver;
    private bool isSoundLower;
    [SerializeField]
    private Image image;
    [SerializeField]
    private AudioSource launchSound;
    [SerializeField]
    private GameObject eyestar;
    [SerializeField]
    private GameObject appleGroup;
    [SerializeField]
    private GameObject[] tilemapObj;
    [SerializeField]
    private TalkBoxGroupScript talkBoxGroup;
    public bool isTalkBoxShow;
    public bool isGetAmmoBox;
    private bool isRocketLauncherOpen;
    [SerializeField]
    private AudioSource[] rocketEffect;
    [SerializeField]
    private Animator[] rocketAnim;
    [SerializeField]
    private Canvas uiGroup;
    [SerializeField]
    private bool isUIHide;
    [SerializeField]
    private bool isCameraLeftMove;
    [SerializeField]
    private GameObject[] boxGroup;
    void Start()
    {
        // Builds the pools once, at (-20, 100) under rocketGroup. Later shots move these objects
        // with Initialized instead of instantiating, so the Inspector arrays must be large enough
        // to hold them.
        for (int i = 0; i < 20; i++)
        {
            rocket[i] = Instantiate(rocketObj, new Vector3(-20, 100, 0), Quaternion.identity); // ロケットをインタンス化させて管理
            rocket[i].transform.parent = rocketGroup.transform;
        }
        for (int i = 0; i < 50; i++)
        {
            fireRocket[i] = Instantiate(fireRocketObj, new Vector3(-20, 100, 0), Quaternion.identity); // ロケットをインタンス化させて管理
            fireRocket[i].transform.parent = rocketGroup.transform;
        }
        // ●●●●●●●●●●●●●　以下は　BGMをシーン切り替え後も再生し続けるためのメソッド ●●●●●●●●●●●●●
        audioSourceBGM = GameObject.Find("BGM").GetComponent<AudioSource>(); // オブジェクトからオーディオソースを紐づく
        // ●●●●●●●●●●●●●　以上は　BGMをシーン切り替え後も再生し続けるためのメソッド ●●●●●●●●●●●●●
    }

    public void RocketLauncher()
    {
        // With the 0.12 s reset below, holding fire gives about eight shots per second.
        if(rocketTime < 0)
        {
            if(isFire == true)
            {
                // Random.Range with int arguments returns -3 to 2, so the rocket appears 7 to 12
                // units right of the camera at height 10. For example, a camera at x 100 gives x
                // 107 to 112.
                rocket[rocketGroupNumber].GetComponent<RocketSmasherScript>().Initialized(new Vector3(cameraObj.transform.position.x + 10 + UnityEngine.Random.Range(-3,3), 10, 0));
                rocketGroupNumber++;
                // On the tenth shot of a cycle, a rocket is stopped, parked at the x of
                // aimGroup[3] at height 10.2, and the launch sound plays.
                if(rocketGroupNumber == 10)
                {
                    rocket[21].GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
                    rocket[21].transform.position = new Vector3(aimGroup[3].transform.position.x, 10.2f, 0);
                    launchSound.Play();
                }
                // When the counter reaches 20, the rocket at that index is parked the same way and
                // the counter wraps to 0, so the cycle repeats.
                if(rocketGroupNumber >= 20)
                {
                    rocket[rocketGroupNumber].GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
                    rocket[rocketGroupNumber].transform.position = new Vector3(aimGroup[3].transform.position.x, 10.2f, 0);
                    launchSound.Play();
                    rocketGroupNumber = 0;
                }
                rocketTime = 0.12f;
                // Counter values 5 and 15 also launch one vertical fire rocket, which gives two
                // per twenty-shot cycle.
                if (rocketGroupNumber == 5 || rocketGroupNumber == 15)
                {
                    fireRocket[fireRocketGroupNumber].GetComponent<RocketFireVerticalScript>().Initialized(new Vector3(cameraObj.transform.position.x + 10 + UnityEngine.Random.Range(-3, 3), 10, 0));
                    if(fireRocketGroupNumber < 50)
                    {
                        fireRocketGroupNumber++;
                    }
                }
            }
        }
    }
    /// <summary>
    /// Press sets and release clears isFire. Update reads it through RocketLauncher each frame, so
    /// shots continue while it stays true.
    /// </summary>
    public void RocketButtonPress()
    {
        isFire = true;
    }
    public void RocketButtonRelease()
    {
        isFire = false;
    }
    /// <summary>
    /// Refills at 0.8 per second, so an empty image becomes full in 1.25 s. Nothing in this class
    /// lowers it.
    /// </summary>
    private void ButtonCDRecover()
    {
        if(image.fillAmount < 1)
        {
            image.fillAmount += 0.8f * Time.deltaTime;
        }
    }
    private void CinematicsPause()
    {
        Cinematics.Pause();
    }
    // Update is called once per frame
    void Update()
    {
        rocketTime -= 1 * Time.deltaTime;
        RocketLauncher();
        ButtonCDRecover();

        // ● ステージクリアした場合
        if (isClear == true)
        {
            // プレイヤーが動いている状態のかつ、プレイヤーの現在の位置が301.181より小さいかついつイベントが終了したかどうかを確認　⇒　ネルの動き開始する
            if (isPlayerMove == true && playerRigidbody2D.transform.position.x < 301.181f && talkBoxGroup.isShow == false)
            {
                // Runs every frame while Nell walks short of x 301.181 with no dialog open. It
                // forces a walking speed of 6 and hides the traps and the UI canvas.
                Cinematics.Play();
                Invoke("CinematicsPause", 1);
                playerRigidbody2D.velocity = new Vector2(6, playerRigidbody2D.velocity.y);
                trapGroup.active = false;
                isUIHide = true;
                uiGroup.enabled = false;
            }
            // isTalkBoxShow is shared with the next check, so only one of the two dialogs ("1-3-1"
            // with the ammo box, "1-3-6" without) is ever opened.
            if (isPlayerMove == true && playerRigidbody2D.transform.position.x < 299 && isGetAmmoBox == true && isTalkBoxShow == false)
            {
                talkBoxGroup.isShow = true;
                isTalkBoxShow = true;
                talkBoxGroup.ReadButton("1-3-1");
            }
            // Reaching x 300 without a dialog stops Nell and plays the launcher animations and the
            // first rocket effect.
            if (playerRigidbody2D.transform.position.x >= 300  && isTalkBoxShow == false)
            {
                talkBoxGroup.isShow = true;
                isTalkBoxShow = true;
                talkBoxGroup.ReadButton("1-3-6");
                playerRigidbody2D.velocity = new Vector2(0, playerRigidbody2D.velocity.y);
                rocketAnim[0].Play("RocketLauncher1_2");
                rocketAnim[1].Play("RocketLauncher2_2");
                rocketAnim[2].Play("RocketLauncher3_2");
                rocketEffect[0].Play();
            }

            // もしも次の条件が成立する時…ネルのカメラ移動開始
            if (playerRigidbody2D.transform.position.x >= 301.181f && cameraTransform.transform.position.x > 268 && isTalkBoxShow == true && talkBoxGroup.isShow == false)
            {
                // isBGMStart makes the swap of music, mouse and box groups, apples, tilemaps and
                // effects happen only on the first frame of the scroll.
                if(isBGMStart == false)
                {
                    Cinematics.Stop();
                    isUIHide = false;
                    uiGroup.enabled = true;
                    audioSourceBGM2.Play();
                    isBGMStart = true;
                    mouseGroup[0].active = false;
                    mouseGroup[1].active = true;
                    boxGroup[0].active = false;
                    boxGroup[1].active = true;
                    appleGroup.active = false;
                    tilemapObj[0].active = false;
                    tilemapObj[1].active = false;
                    tilemapObj[2].active = false;
                    tilemapObj[3].active = false;
                    tilemapObj[4].active = false;
                    tilemapObj[5].active = true;
                    tilemapObj[6].active = true;
                    rocketEffect[0].Stop();
                    rocketEffect[1].Play();
                }
                // The camera target moves left at 20 units per second while its x is above 268.
                // The condition also needs the dialog closed.
                cameraTransform.transform.position = new Vector3(cameraTransform.transform.position.x - 20 * Time.deltaTime, cameraTransform.transform.position.y, -10);
                Cinematics.enabled = false;
                // The camera follows only cameraTransform from now on. Zero smoothness keeps it
                // locked to the target.
                proCamera2D.RemoveAllCameraTargets(0); // どのオブジェクトもカメラに追加されていない状態
                proCamera2D.AddCameraTarget(cameraTransform.transform, 1, 1, 0, new Vector2(0, 0)); // カメラ追従設定
                proCamera2D.HorizontalFollowSmoothness = 0.0f; // Ｘ軸移動時のカメラ常時追従状態の滑らかさを標準値に戻す（ここで記入する理由は、カメラが終点に停止する時に滑らかさが生じると、背景のＵＩが分離してしまうから）
                isCameraLeftMove = true;
            }
            // Once at x 283 or lower, the target also drifts left at 8 units per second and the
            // rocket button appears. Between 283 and 268 both moves apply, giving 28 units per
            // second.
            if(cameraTransform.transform.position.x > 0 && cameraTransform.transform.position.x <= 283 && isCameraLeftMove == true)
            {
                rocketButton.active = true;
                cameraTransform.transform.position = new Vector3(cameraTransform.transform.position.x - 8 * Time.deltaTime, cameraTransform.transform.position.y, -10);
            }
            // isOver makes this run once. Text appears at 2 s, the fade at 4 s and the scene load
            // at 6 s.
            if (cameraTransform.transform.position.x <= 0 && isCameraLeftMove == true && isFadeing == false && isOver == false)
            {
                isOver = true;
                isFire = false;
                rocketButton.active = false;
                isFadeing = true;
                isSoundLower = true;
                Invoke("TextShow", 2f);
                // Stores the clear under the key "StageClear1-3".
                PlayerPrefs.SetInt("StageClear1-3", 1);
                Invoke("FadeIn1", 4f);
                Invoke("ReturnMainMenu", 6f);
                for(int i = 0; i < aimGroup.Length; i++)
                {
                    aimGroup[i].active = false;
                }
                isCameraLeftMove = false;
            }
        }

        if(isSoundLower == true)
        {
            // Each frame removes 1.5 × deltaTime of the current volume, so the music falls off
            // exponentially. At 60 fps each frame keeps about 97.5 %, leaving roughly 22 % after
            // one second.
            audioSourceBGM2.volume = audioSourceBGM2.volume - (audioSourceBGM2.volume * Time.deltaTime) * 1.5f;
        }
    }
    private void TextShow()
    {
        stageClearText[0].TextShow();
        stageClearText[1].TextShow();
    }
    private void FadeIn1()
    {
        fade.FadeIn1();
    }
    private void ReturnMainMenu()
    {
        // Loads the scene at build index 1.
        Application.LoadLevel(1);
    }
    /// <summary>
    /// Called by name through Invoke in OnTriggerEnter2D, so renaming it would stop the call
    /// without a compile error.
    /// </summary>
    private void PlayerMove() // プレイヤーを動く
    {
        // プレイヤーの動きを認証してウィニングモーションを切り替え
        nell_Script.isPose = false;
        isPlayerMove = true; // プレイヤーを動く
    }

    /// <summary>
    /// Invoked by name 2.5 s after the clear. It starts Nell's pose and shows eyestar.
    /// </summary>
    private void PlayerPose() // プレイヤーを特定のアニメーションを再生する
    {
        nell_Script.isPose = true; // 勝利モーション再生
        eyestar.active = true;
    }

    // ● 何かはネルのオブジェクトに当たった場合
    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Matches only a collider whose GameObject is named exactly "Nell".
        if (collision.name == "Nell")
        {
            isClear = true;
            // Disabling its own collider keeps this clear sequence from running a second time.
            GetComponent<BoxCollider2D>().enabled = false;
            PlayerPrefs.SetInt("BGM_Loop", 0);
            Instantiate(clearSound, new Vector3(0, 0, 0), Quaternion.identity);
            nell_Script.isStageClear = true; // ネルのスクリプトの「isStageClear」を認証
            // Pose starts at 2.5 s and walking at 4 s. PlayerMove clears the pose again and sets
            // isPlayerMove, which Update checks.
            Invoke("PlayerPose", 2.5f); // プレイヤーはアニメーション再生
            Invoke("PlayerMove", 4f); // プレイヤーが動く
            // Movement input is cancelled and horizontal speed zeroed, so Nell stops where she
            // touched the trigger.
            nell_Script.CancelMoveL();
            nell_Script.CancelMoveR();
            playerRigidbody2D.velocity = new Vector2(0, playerRigidbody2D.velocity.y);
            // Nell's hurt area is deactivated for the rest of the sequence.
            nell_Script.hurtArea.gameObject.active = false;
        }
    }
}
