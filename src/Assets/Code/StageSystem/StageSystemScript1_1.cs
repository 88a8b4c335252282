/*
 * Runs the end-of-stage sequence once the object named "Nell" enters this trigger: the player is
 * stopped, posed, then walked right under a cinematic camera until dialogues open at fixed x
 * positions. After the dialogue closes, a separate camera target scrolls left while the player can
 * hold a button to fire pooled rockets. When that target reaches x <= 0, the clear flag is saved
 * and clear text, fade and scene load are scheduled. Update steps through these phases each frame
 * by checking positions against the shared flags isPlayerMove, isTalkBoxShow, isCameraLeftMove and
 * isOver.
 */
using Com.LuisPedroFonseca.ProCamera2D;
using UnityEngine;

public class StageSystemScript1_1 : MonoBehaviour
{

    public bool isClear;//是否过关
    public Rigidbody2D playerRigidbody2D;//玩家刚体
    [SerializeField] AudioSource audioSourceBGM;//场景背景音乐
    [SerializeField] AudioSource audioSourceBGM2;//恢复背景音乐
    [SerializeField] GameObject clearSound;//音效声明
    [SerializeField] Nell_Script nell_Script;//玩家脚本对象

    bool isPlayerMove;//玩家移动
    bool isAwardStart;//开始


    //摄像机控制
    [SerializeField] ProCamera2D proCamera2D;
    public ProCamera2DCinematics Cinematics;//拿到观察取镜头
    [SerializeField] GameObject cameraTransform;

    //火箭发射器
    [SerializeField] GameObject rocketButton;
    [SerializeField] GameObject rocketObj;
    [SerializeField] GameObject rocketObj2;//体验火箭发射炮
    [SerializeField] GameObject cameraObj;//相机坐标
    //===鼠标
    [SerializeField] GameObject[] mouseGroup;//鼠标组
    [SerializeField] GameObject[] rocket;//导弹
    [SerializeField] GameObject rocketGroup;//火箭组
    [SerializeField] int rocketGroupNumber;//火箭编号
    [SerializeField] bool isFire;
    //===鼠标

    float rocketTime;//导弹计时器
    bool isBGMStart;//背景音乐是否已开始

    //过关文本
    public StageClearTextScript[] stageClearText;//过关文本脚本（三个）

    [SerializeField] FadeInOutScript fade;//抹黑

    bool isFadeing;//正在淡出
    bool isOver;//过关时效果开启
    bool isSoundLower;//音量下降

    [SerializeField] GameObject eyestar;

    [SerializeField] TalkBoxGroupScript talkBoxGroup;//对话框组

    public bool isTalkBoxShow;//对话框是否显示
    public bool isGetAmmoBox;//是否获得弹药箱

    bool isRocketLauncherOpen;//是否开启火箭发射炮

    [SerializeField] AudioSource[] rocketEffect;//火箭炮音效特效
    [SerializeField] Animator rocketAnim;//火箭炮动画

    [SerializeField] GameObject Achievement1_21Check;//1_21成就检测器

    [SerializeField] bool isCameraLeftMove;//摄像机是否向左进行移动

    [SerializeField] Canvas uiGroup;//UI组
    [SerializeField] bool isUIHide;//UI是否要隐藏

    // Use this for initialization
    void Start()
    {
        // Builds a pool of 20 rockets parked off-screen under rocketGroup; the rocket array must
        // have at least 20 slots, and RocketLauncher wraps its index at the same 20.
        for (int i = 0; i < 20; i++)
        {
            rocket[i] = Instantiate(rocketObj, new Vector3(-20, 100, 0), Quaternion.identity);
            rocket[i].transform.parent = rocketGroup.transform;
        }

        // Replaces the serialized reference with the object named "BGM"; if no such object exists,
        // Find returns null and this line throws.
        audioSourceBGM = GameObject.Find("BGM").GetComponent<AudioSource>();

    }

    /// <summary>
    /// 火箭发射器
    /// </summary>
    public void RocketLauncher()
    {
        // Update counts rocketTime down, so a held button fires about every 0.12 s (roughly 8 a
        // second). The int Random.Range gives -3 to 2, so with the camera at x 100 a rocket starts
        // at x 107 to 112, y 10.
        if (rocketTime < 0 && isFire)
        {
            rocket[rocketGroupNumber].GetComponent<RocketSmasherScript>().Initialized(new Vector3
            (cameraObj.transform.position.x + 10 + Random.Range(-3, 3),
           10, 0));

            rocketGroupNumber++;

            // Wrapping reuses the oldest rocket in the pool.
            if (rocketGroupNumber >= 20)
            {
                rocketGroupNumber = 0;
            }

            rocketTime = 0.12f;
        }
    }

    /// <summary>
    /// 开火
    /// </summary>
    public void RocketButtonPress()
    {
        isFire = true;
    }

    /// <summary>
    /// 停火
    /// </summary>
    public void RocketButtonRelease()
    {
        isFire = false;
    }

    /// <summary>
    /// 停止镜头
    /// </summary>
    void CinematicsPause()
    {
        Cinematics.Pause();
    }

    // Update is called once per frame
    void Update()
    {
        rocketTime -= 1 * Time.deltaTime;
        RocketLauncher();


        // While walking left of 257.53 with no dialogue open, the player is pushed right at 6
        // units/s, keeping vertical speed, and the UI canvas is hidden.
        if (isPlayerMove && playerRigidbody2D.transform.position.x < 257.53f && !talkBoxGroup.isShow)
        {
            Cinematics.Play();
            Invoke("CinematicsPause", 1f);

            playerRigidbody2D.velocity = new Vector2(6, playerRigidbody2D.velocity.y);
            isUIHide = true;
            uiGroup.enabled = false;
        }

        // isTalkBoxShow lets this dialogue open once, and only if the ammo box was taken; while it
        // is shown, the walk block above stops running.
        if (isPlayerMove && playerRigidbody2D.transform.position.x < 254.53f && isGetAmmoBox && !isTalkBoxShow)
        {
            talkBoxGroup.isShow = true;
            isTalkBoxShow = true;
            talkBoxGroup.ReadButton("1-1-1");
        }


        // This runs only if no dialogue was opened earlier, because isTalkBoxShow is already true
        // after the ammo-box dialogue.
        if (playerRigidbody2D.transform.position.x >= 257.53f && !isTalkBoxShow)
        {
            talkBoxGroup.isShow = true;
            isTalkBoxShow = true;
            talkBoxGroup.ReadButton("1-1-6");

            playerRigidbody2D.velocity = new Vector2(0, playerRigidbody2D.velocity.y);

            rocketAnim.Play("RocketLauncher1_2");
            rocketEffect[0].Play();
        }

        // Runs after the dialogue closes. isBGMStart limits the setup to one frame. Each frame the
        // target then moves left at 20 units/s and is made ProCamera2D's only target. Horizontal
        // smoothing is zero, so the camera tracks it exactly.
        if (playerRigidbody2D.transform.position.x >= 257.53f && cameraTransform.transform.position.x > 230 && isTalkBoxShow && !talkBoxGroup.isShow)
        {
            if (!isBGMStart)
            {
                Cinematics.Stop();
                isUIHide = false;
                uiGroup.enabled = true;
                uiGroup.transform.localScale = new Vector3(1, 1, 1);
                audioSourceBGM2.Play();
                isBGMStart = true;
                mouseGroup[0].active = false;
                mouseGroup[1].active = true;

                rocketEffect[0].Stop();
                rocketEffect[1].Play();
            }

            cameraTransform.transform.position = new Vector3(cameraTransform.transform.position.x - 20 * Time.deltaTime, cameraTransform.transform.position.y, -10);
            this.Cinematics.enabled = false;
            proCamera2D.RemoveAllCameraTargets(0);
            proCamera2D.AddCameraTarget(cameraTransform.transform);
            proCamera2D.HorizontalFollowSmoothness = 0;
            isCameraLeftMove = true;
        }

        // From x 230 down to 0 the target slows to 8 units/s, so this firing stretch lasts about
        // 230 / 8 ≈ 29 seconds.
        if (cameraTransform.transform.position.x > 0 && cameraTransform.transform.position.x <= 230 && isCameraLeftMove)
        {
            rocketButton.active = true;
            cameraTransform.transform.position = new Vector3(cameraTransform.transform.position.x - 8 * Time.deltaTime, cameraTransform.transform.position.y, -10);
        }

        // isOver makes this run once. Clear text appears at 2 s, the fade at 4 s and the scene
        // load at 6 s, while the clear flag is saved at once.
        if (cameraTransform.transform.position.x <= 0 && isCameraLeftMove && !isFadeing && !isOver)
        {
            isOver = true;
            isFire = false;
            this.rocketButton.active = false;
            isFadeing = true;
            this.isSoundLower = true;
            Invoke("TextShow", 2f);
            PlayerPrefs.SetInt("StageClear1-1", 1);
            Invoke("FadeIn1", 4f);
            Invoke("ReturnMainMenu", 6f);

            this.Achievement1_21Check.active = true;

            isCameraLeftMove = false;
        }

        // Each frame takes volume times deltaTime off the volume, so it decays exponentially to
        // about 37% after one second.
        if (isSoundLower)
        {
            audioSourceBGM2.GetComponent<BGMVolumeCtrlScript>().adjustVolume = audioSourceBGM2.GetComponent<BGMVolumeCtrlScript>().adjustVolume - audioSourceBGM2.GetComponent<BGMVolumeCtrlScript>().adjustVolume * Time.deltaTime * 1f;
        }
    }

    /// <summary>
    /// 开启过关的文本
    /// </summary>
    public void TextShow()
    {
        stageClearText[0].TextShow();
        stageClearText[1].TextShow();
    }

    /// <summary>
    /// 淡入
    /// </summary>
    void FadeIn1()
    {
        fade.FadeIn1();
    }

    /// <summary>
    /// 返回主菜单
    /// </summary>
    void ReturnMainMenu()
    {
        // Loads the scene at build index 1.
        Application.LoadLevel(1);
    }

    /// <summary>
    /// Invoked 4 s after the trigger; isPlayerMove enables the walking checks in Update.
    /// </summary>
    void PlayerMove()
    {
        nell_Script.isPose = false;
        isPlayerMove = true;
    }

    void PlayerPose()
    {
        nell_Script.isPose = true;
        eyestar.active = true;
    }

    /// <summary>
    /// The collider disables itself so the sequence starts only once. Input is cancelled,
    /// horizontal speed zeroed and the hurt area switched off, then the pose comes at 2.5 s and the
    /// walk at 4 s.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.name == "Nell")
        {
            isClear = true;
            this.GetComponent<BoxCollider2D>().enabled = false;
            PlayerPrefs.SetInt("BGM_Loop", 0);
            Instantiate(clearSound, new Vector3(0, 0, 0), Quaternion.identity);

            nell_Script.isStageClear = true;
            Invoke("PlayerPose", 2.5f);
            Invoke("PlayerMove", 4);
            nell_Script.CancelMoveL();
            nell_Script.CancelMoveR();
            playerRigidbody2D.velocity = new Vector2(0, playerRigidbody2D.velocity.y);
            nell_Script.hurtArea.gameObject.active = false;
        }
    }
}
