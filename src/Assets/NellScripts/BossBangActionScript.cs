/*
 * Runs a boss fight from Update, using actionNumber to pick the phase: 1 jumps at the player, 2
 * launches rockets, 3 dashes across and breaks an apple box, 4 drops weapons and a rocket, 5 plays
 * a timed laser pattern, 6 jumps between platforms and fires a launcher, and 7 is defeat. Each
 * frame, Update first handles dialogue and player lockout, then refreshes grounding and animation
 * state, then runs the current phase. Timed phases queue their steps with Invoke, while the jump
 * phases step through JumpCount and the attackTime countdown. A hit reported by lifeCheck.isHurt
 * moves the boss on. Between phases a slowed-time ramp, a camera drop and an optional one-time
 * dialogue play before the next phase starts. Defeat runs a fade, writes a stage-clear flag,
 * resets the camera and destroys this object.
 */
using UnityEngine;
using DG.Tweening;
using Com.LuisPedroFonseca.ProCamera2D;
using UnityEngine.UI;

public class BossBangActionScript : MonoBehaviour
{
    /// <summary>
    /// Current phase, dispatched on every frame in Update. Values 2 to 5 also switch on the
    /// dialogue lockout of the player, 5 and 6 switch on the alert loop and the rising-collider
    /// rule, and 7 is written every frame once lifeCheck reports death.
    /// </summary>
    public int actionNumber;
    public Rigidbody2D rigidbody2D;
    /// <summary>
    /// Recomputed every frame by IsGroundCheck before the phase logic runs. The jump phases pin the
    /// body and count down attackTime only while this is true.
    /// </summary>
    public bool isOnGround;

    /// <summary>
    /// Written together with the facing: true goes with localScale.x = -1, false with 1. Phase 3
    /// reads it to tell when the dash has reached the end it is facing.
    /// </summary>
    [SerializeField]
    private bool isRightMove = false;
    /// <summary>
    /// Layer 0 state, refreshed once per Update and read by Shadow and AnimationCheck6.
    /// </summary>
    AnimatorStateInfo animatorStateInfo;
    public Animator anim;
    //是否發動攻擊動作而可以打中玩家[True=可以，False=不行]
    public bool isActive;
    //生命的AI
    public IsLifeCheck lifeCheck;
    //是否受創
    public bool isHurt;
    //死亡區[當進入時Boss死亡]
    public BoxCollider2D deadArea;
    //Bang受創區[受創的範圍，通常是在小蝦米上]
    public BoxCollider2D bangHurtArea;
    //Bang本體的Collider2D
    public BoxCollider2D boxCollider2D;
    //玩家
    public Rigidbody2D playerRigidbody2D;
    //地形
    public LayerMask groundLayer;
    //玩家的Layer
    public LayerMask playerLayer;
    //計時
    public float attackTime;
    //攝影機
    public CameraShakeCheck cameraShakeCheck;
    /// <summary>
    /// Follow camera whose vertical limits slide down between phases; ClearCameraMove disables it.
    /// </summary>
    [SerializeField]
    private CameraFollow cameraFollow;
    /// <summary>
    /// Vulnerable window after a jump sequence. On any frame where neither this nor isHurt is set,
    /// Update closes the lifeCheck collider.
    /// </summary>
    public bool isWeak;

    /// <summary>
    /// Phase 2 rockets by index. Action2_2, Action2_3 and Action2_4 switch on 0–1, 2–3 and 4–5,
    /// destroying 1, 3 and 5 two seconds later. Index 4 is watched for the impact height, 6 is
    /// switched on at impact, and 7 is switched off 0.25 s after it.
    /// </summary>
    [SerializeField]
    private GameObject[] rocketP2Group;
    public AudioSource bangSound;
    [SerializeField]
    private AudioSource weakSound;
    /// <summary>
    /// Set by Action2_4 once rocket 4 is live and cleared at its impact, so the impact block in
    /// Update runs once.
    /// </summary>
    bool p2Trace = false;
    //當子彈碰到vector2.zero時會慢下來
    bool isTimeSlow;
    /// <summary>
    /// While set, Update slides the camera's vertical limit down each frame until it reaches -22,
    /// then clears it.
    /// </summary>
    public bool isCameraP2ToP3;
    /// <summary>
    /// Set when the slow-time ramp after the phase 2 impact ends. IsGroundCheck consumes it on the
    /// next grounded frame.
    /// </summary>
    public bool isReadyToP3;

    public GameObject bangwave;
    public GameObject superBangWave;

    /// <summary>
    /// Kneeling pose after a hit. While set, Update keeps deadArea off; the next phase's first step
    /// clears it.
    /// </summary>
    public bool isKneel;
    /// <summary>
    /// Set when entering phase 3, and in phase 5's no-dialogue path. Phase 3's first jump and
    /// Part4ToP5 clear it. AnimationCheck3 gives it top priority among grounded poses.
    /// </summary>
    public bool isDuck;
    /// <summary>
    /// Phase 3 target. Its x must be exactly 120 or 96 for the JumpCount 0 hop to push away from
    /// it.
    /// </summary>
    public GameObject appleBox;

    /// <summary>
    /// Dash flag for phase 3. AnimationCheck3 and AnimationCheck6 show speedWave while it is set
    /// and hide it otherwise.
    /// </summary>
    public bool isRun;
    public GameObject speedWave;
    public GameObject explosionEffectAppleBox;

    public AudioSource explosionSound;
    public GameObject woodPrice;

    /// <summary>
    /// Keeps Defeat playing while the apple box breaks in phase 3, from JumpCount -4 until -6.
    /// </summary>
    public bool isHurtAnim;
    /// <summary>
    /// Indices 0–2 are tipped over and given gravity at the phase 2 impact; index 3 is switched on
    /// 1.2 s later.
    /// </summary>
    public GameObject[] appleBoxDrop;

    /// <summary>
    /// Selects the button-push pose in AnimationCheck2, which also shows both missileCtrlAnim
    /// objects. On grounded frames where it is false, those objects are hidden.
    /// </summary>
    public bool isPushMissile;
    public GameObject[] missileCtrlAnim;

    /// <summary>
    /// PAET 4
    /// </summary>
    [SerializeField]
    int part4Random;
    float isCanPlayBangSoundTime = 0.5f;
    /// <summary>
    /// Two phase 4 warnings. part4Random decides which one shows first, and the other is used for
    /// the second strike.
    /// </summary>
    public GameObject[] dangerMark;
    /// <summary>
    /// Phase 4 weapons, matched to dangerMark by index. Index 0 slides to x = 100 and index 1 to x
    /// = 115.5, each starting its drop to y = -10 after 0.7 s.
    /// </summary>
    public GameObject[] weaponV4;
    /// <summary>
    /// Each entry is switched off 0.7 s after its weapon launches (Action4_3x, Action4_5x).
    /// </summary>
    [SerializeField]
    GameObject[] weaponV4HurtCollider;

    /// <summary>
    /// Index 0 is the live rocket. Action4_6 moves it to source 1 or 2 and hides that source.
    /// </summary>
    [SerializeField]
    GameObject[] rocketPart4;
    /// <summary>
    /// Index 0 is the live aim. Its position is also where part4Object[4] appears at the phase 4
    /// impact.
    /// </summary>
    [SerializeField]
    GameObject[] aimPart4;

    /// <summary>
    /// Phase 4 finale objects by index. 0 is switched on at 10 s and 1 at 11.5 s, and 1 is watched
    /// until it reaches y = -46. At that point 0, 1 and 3 go off, 2 comes on, 4 is placed at
    /// aimPart4[0] and switched on, and 5 comes on.
    /// </summary>
    [SerializeField]
    GameObject[] part4Object;
    /// <summary>
    /// Set by Action4_7 and cleared at the impact, so the phase 4 impact runs once.
    /// </summary>
    bool p4Trace = false;
    /// <summary>
    /// Set at the phase 4 impact. Update crossfades soundBGM[0] down and soundBGM[1] up, then
    /// clears this when both reach their limits.
    /// </summary>
    bool changedBGM = false;
    /// <summary>
    /// Index 0 is faded out at the phase 4 impact; index 1 is faded in then, and faded out again on
    /// defeat.
    /// </summary>
    [SerializeField]
    BGMVolumeCtrlScript[] soundBGM;
    /// <summary>
    /// Phase 4 counterpart of isCameraP2ToP3, stopping at -47.5.
    /// </summary>
    bool isCameraP4ToP5;
    /// <summary>
    /// Set when the slow-time ramp after the phase 4 impact ends. IsGroundCheck consumes it on the
    /// next grounded frame.
    /// </summary>
    public bool isReadyToP5;

    /// <summary>
    /// Phase 5 backdrops. Both are shown by Action5_1, and index 1 is hidden again by Action5_1x.
    /// </summary>
    [SerializeField]
    GameObject[] part5background;
    /// <summary>
    /// Six laser shooters. Their LazerShooterFireScript.isFire flag is toggled per volley, and the
    /// LazerSound child of index 0 plays for every volley.
    /// </summary>
    [SerializeField]
    GameObject[] lazerPart5;
    [SerializeField]
    GameObject electricWave;
    /// <summary>
    /// Player x, refreshed in phase 6 only while groundDownCheck reports grounded. Phase 6 jumps
    /// aim at this value, so while the player is airborne they target the last grounded spot.
    /// </summary>
    [SerializeField]
    float playerOnPlantformPosition;
    [SerializeField]
    GroundDownCheck groundDownCheck;

    /// <summary>
    /// Sub-states for AnimationCheck6. Action6 raises them as JumpCount goes negative, and the
    /// animation check advances get, keep, fire, keep, remove as each clip finishes.
    /// </summary>
    public bool isGetWeapon, isKeepWeapon, isFireWeapon, isRemoveWeapon;

    [SerializeField]
    GameObject bangRocket;
    [SerializeField]
    AudioSource rocketLauncherEffect;
    [SerializeField]
    bool isLeftMove = true;
    public bool isLife=true;
    public int hp = 3;
    public float moveSpeed = 3f;
    [SerializeField]
    AudioSource alertSound;
    /// <summary>
    /// Countdown for the alert loop in phases 5 and 6. The sound plays once the value is below
    /// zero, and the timer restarts at 4 s.
    /// </summary>
    [SerializeField]
    float alertSoundPlayTime;
    public bool isCanMove = true;
    /// <summary>
    /// Latches the death-fall effect so it starts once.
    /// </summary>
    bool isOnFireBody;
    [SerializeField]
    AudioSource stagerClearSound;
    [SerializeField]
    StageSystemScript1_5 stageSystemScript1_5;
    [SerializeField]
    GameObject littleMouseGameObjectGroup;
    /// <summary>
    /// Turned on for the last jump of a phase 1 or phase 3 sequence and off when that sequence
    /// ends. Shadow spawns afterimages while it is set.
    /// </summary>
    [SerializeField]
    bool isShadow = false;
    /// <summary>
    /// Step counter shared by phases 1, 3 and 6. Positive values are jumps still to make; zero and
    /// negative values index the later steps of the phase. Each phase sets it back to 5 to repeat
    /// its cycle.
    /// </summary>
    public int JumpCount = 5;
    [SerializeField]
    GameObject jumpUp;
    [SerializeField]
    GameObject jumpDown;
    /// <summary>
    /// Afterimage cooldown. It keeps falling while isShadow is off, so the first afterimage of a
    /// sequence appears at once.
    /// </summary>
    [SerializeField]
    float shadowTimeCD;
    [SerializeField]
    AudioSource shadowSound;
    public GameObject goldBang;
    [SerializeField]
    GameObject lazerShooterGroups;
    [SerializeField]
    GameObject sheildAnim;
    [SerializeField]
    AudioSource sheildSound1;
    /// <summary>
    /// Vertical-beam warnings. Each is placed and flashed before a volley, and parked at x = 0 when
    /// the volley fires.
    /// </summary>
    [SerializeField]
    GameObject[] WarnningSignH;
    /// <summary>
    /// Horizontal-beam warnings. Each keeps its x, is moved to a beam height before a volley, and
    /// is parked at y = 100 when the volley fires.
    /// </summary>
    [SerializeField]
    GameObject[] WarnningSignW;
    /// <summary>
    /// Dialogue box. Setting isShow opens it, and polling isShow each frame detects when it closes;
    /// readNumber names the entry currently shown.
    /// </summary>
    [SerializeField]
    TalkBoxGroupScript talkBoxGroupScript;
    [SerializeField]
    Achievement1_9 achievement1_9;
    //當地方Bang正在說話時，玩家不可以開任何老鼠攻擊
    [SerializeField]
    BoxCollider2D playerHurtArea;
    /// <summary>
    /// Set while dialogue is up. Once the dialogue closes, Update schedules CancelPlayerInvincible
    /// 2 s later.
    /// </summary>
    [SerializeField]
    bool isPlayerInvincible;
    /// <summary>
    /// Set when the phase 2 dialogue opens. Update starts phase 3 on the first frame the talk box
    /// is closed.
    /// </summary>
    bool isReadyToP3_talkBox;
    /// <summary>
    /// Latched by the phase 3 hit so that hit is handled once; nothing here clears it.
    /// </summary>
    bool isReadyToP4;
    /// <summary>
    /// Set when the phase 3 dialogue opens. Update starts phase 5 on the first frame the talk box
    /// is closed.
    /// </summary>
    bool isReadyToP5_talkBox;
    /// <summary>
    /// Makes the phase 5 backdrop flash fire once while the dialogue shows entry Text1-5-P3_3A.
    /// </summary>
    bool isReadyToP5Flash;
    /// <summary>
    /// Its BangCameraSript has isEnable turned off when a weak window opens, RecoverCameraObj
    /// called when weakness ends or a phase changes, and isFly set by Action5_1.
    /// </summary>
    [SerializeField]
    GameObject bangCamera;
    /// <summary>
    /// Switched on once, in the defeat block.
    /// </summary>
    [SerializeField]
    GameObject BossDefeatAfterDestoryCtrl;
    /// <summary>
    /// Swapped for npcGroundX in FadeOut1.
    /// </summary>
    [SerializeField]
    GameObject npcGround;
    [SerializeField]
    GameObject npcGroundX;
    /// <summary>
    /// Reconfigured in ClearCameraMove and re-enabled in FadeOut1.
    /// </summary>
    [SerializeField]
    ProCamera2D proCamera2D;
    /// <summary>
    /// Full-screen image that fades in and out on defeat; GameSet destroys this Image component.
    /// </summary>
    [SerializeField]
    Image writeBG;
    [SerializeField]
    AudioSource cloudBoomSound;


    // Start is called before the first frame update
    void Start()
    {
        
    }

    /// <summary>
    /// Invoked 5 s after defeat, between the white fade-in and fade-out.
    /// </summary>
    void CloudBoomSound()
    {
        cloudBoomSound.Play();
    }
    /// <summary>
    /// Spawns an afterimage while isShadow is set, using the jumpUp or jumpDown template to match
    /// the jump state and copying the boss's scale so it faces the same way. In neither jump state
    /// nothing spawns, but the cooldown is still reset. Example at 60 frames per second: the 0.025
    /// s cooldown drops to about 0.008 after one frame and below zero after the second, giving one
    /// afterimage every second frame, 30 per second.
    /// </summary>
    void Shadow()
    {
        shadowTimeCD -= 1f * Time.deltaTime;
        if (isShadow && (shadowTimeCD < 0f))
        {
            if (animatorStateInfo.IsName("JumpUp"))
            {
                GameObject temporaryObj = Instantiate(jumpUp, transform.position, Quaternion.identity);
                temporaryObj.transform.localScale = transform.localScale;
                temporaryObj.active = true;
            }
            if (animatorStateInfo.IsName("JumpDown"))
            {
                GameObject temporaryObj = Instantiate(jumpDown, transform.position, Quaternion.identity);
                temporaryObj.transform.localScale = transform.localScale;
                temporaryObj.active = true;
            }
            shadowTimeCD = 0.025f;
        }
    }
    /// <summary>
    /// Invoked 8 s after defeat. Plays the clear sound, removes the white overlay component and
    /// calls GameSetP2 2.5 s later.
    /// </summary>
    void GameSet()
    {
        stagerClearSound.Play();
        Destroy(writeBG);
        Invoke("GameSetP2", 2.5f);
    }
    /// <summary>
    /// Shows the clear text, poses the player and schedules FadeIn2 at +2 s, ClearCameraMove at
    /// +3.3 s and FadeOut1 at +3.5 s. Counted from defeat, these land at 12.5, 13.8 and 14 s. The
    /// StageClear1-5 flag is written to PlayerPrefs at this point.
    /// </summary>
    void GameSetP2()
    {
        stageSystemScript1_5.TextShow();
        playerRigidbody2D.GetComponent<Nell_Script>().isPose = true;
        Invoke("FadeIn2", 2f);
        Invoke("ClearCameraMove", 3.3f);
        Invoke("FadeOut1", 3.5f);

        PlayerPrefs.SetInt("StageClear1-5", 1);
    }
    void FadeIn1()
    {
        stageSystemScript1_5.FadeIn1();
    }
    void FadeIn2()
    {
        stageSystemScript1_5.FadeIn2();
    }
    /// <summary>
    /// Moves camera control from CameraFollow to ProCamera2D. Horizontal smoothing is set to zero,
    /// target 0 and rooms 0–2 are cleared, and room 3 becomes 500 by 500 with instant transitions.
    /// The numeric boundaries are rewritten but left off until FadeOut1 turns them on. Camera and
    /// player are then placed at fixed coordinates. Target index 0 and room indices 0–3 must exist,
    /// or the array writes throw.
    /// </summary>
    void ClearCameraMove()
    {
        cameraFollow.enabled = false;
        proCamera2D.HorizontalFollowSmoothness = 0f;
        proCamera2D.CameraTargets[0] = null;
        proCamera2D.transform.GetComponent<ProCamera2DRooms>().Rooms[2] = null;
        proCamera2D.transform.GetComponent<ProCamera2DRooms>().Rooms[1] = null;
        proCamera2D.transform.GetComponent<ProCamera2DRooms>().Rooms[0] = null;
        proCamera2D.transform.GetComponent<ProCamera2DRooms>().Rooms[3].Dimensions.x = 54f;
        proCamera2D.transform.GetComponent<ProCamera2DRooms>().Rooms[3].Dimensions.y = 0f;
        proCamera2D.transform.GetComponent<ProCamera2DRooms>().Rooms[3].Dimensions.width = 500f;
        proCamera2D.transform.GetComponent<ProCamera2DRooms>().Rooms[3].Dimensions.height = 500f;
        proCamera2D.transform.GetComponent<ProCamera2DRooms>().Rooms[3].TransitionDuration = 0f;
        proCamera2D.transform.GetComponent<ProCamera2DNumericBoundaries>().enabled = false;
        proCamera2D.transform.GetComponent<ProCamera2DNumericBoundaries>().TopBoundary = 8.44f;
        proCamera2D.transform.GetComponent<ProCamera2DNumericBoundaries>().BottomBoundary = -8.44f;
        proCamera2D.transform.GetComponent<ProCamera2DNumericBoundaries>().LeftBoundary = -15f;
        proCamera2D.transform.GetComponent<ProCamera2DNumericBoundaries>().RightBoundary = 45f;
        proCamera2D.transform.position=new Vector3(18f, 0f, -10f);
        playerRigidbody2D.transform.position = new Vector3(19.30849f, -3.544994f, 0f);

    }
    /// <summary>
    /// Last step of the clear sequence. Swaps the npc ground objects, re-enables ProCamera2D with
    /// its boundaries, releases the player's pose at scale 1, hides both clear texts and starts the
    /// stage fade-out. It then deactivates and destroys this boss object.
    /// </summary>
    void FadeOut1()
    {
        npcGround.active = false;
        npcGroundX.active = true;

        proCamera2D.transform.GetComponent<ProCamera2DNumericBoundaries>().LeftBoundary = -15f;
        proCamera2D.transform.GetComponent<ProCamera2DNumericBoundaries>().RightBoundary = 45f;
        playerRigidbody2D.GetComponent<Nell_Script>().isPose = false;
        playerRigidbody2D.transform.localScale = new Vector3(1f, 1f, 1f);
        proCamera2D.enabled = true;
        proCamera2D.transform.GetComponent<ProCamera2DNumericBoundaries>().enabled = true;
        proCamera2D.transform.position = new Vector3(18f, 0f, -10f);

        stageSystemScript1_5.stageClearText[0].gameObject.active = false;
        stageSystemScript1_5.stageClearText[1].gameObject.active = false;

        stageSystemScript1_5.FadeOut1();
        gameObject.active = false;

        // FreezeAll stops the player's body from moving or rotating under physics.
        playerRigidbody2D.constraints = RigidbodyConstraints2D.FreezeAll;
        Destroy(gameObject);
    }
    /// <summary>
    /// Restores the player's hurt area after dialogue ends.
    /// </summary>
    void CancelPlayerInvincible()
    {
        playerHurtArea.enabled = true;
        isPlayerInvincible = false;
    }
    // Update is called once per frame
    void Update()
    {
        //當講話結束就繼續攻擊
        if (isReadyToP3_talkBox && !talkBoxGroupScript.isShow)
        {
            isReadyToP3_talkBox = false;
            talkBoxGroupScript.isShow = false;
            // Runs before IsGroundCheck later in this Update, so it cannot fire in the frame that
            // opens the dialogue, when isShow becomes true.
            actionNumber = 3;
        }
        if(isReadyToP5_talkBox && !talkBoxGroupScript.isShow)
        {
            isReadyToP5_talkBox = false;
            talkBoxGroupScript.isShow = false;
            actionNumber = 5;
            // The dialogue path into phase 5; the path without dialogue goes through Part4ToP5.
            Action5();
        }
        if(talkBoxGroupScript.readNumber== "Text1-5-P3_3A" && talkBoxGroupScript.isShow && !isReadyToP5Flash)
        {
            isReadyToP5Flash = true;
            // Shows the backdrop and shield partway through the dialogue. Action5_1x follows 0.1 s
            // later, so background 1 is visible for only that long.
            Action5_1();
            Invoke("Action5_1x", 0.1f);
        }
        //當教學結束時，才可以停止動作
        if(actionNumber > 1 && actionNumber < 6)
        {
            if (talkBoxGroupScript.isShow)
            {
                // Every dialogue frame in phases 2–5 clears the player's input flags, turns off
                // the hurt area and turns the player by which side the boss is on: scale -1 when
                // the boss is to the right, 1 when to the left, unchanged when x is equal.
                playerRigidbody2D.GetComponent<Nell_Script>().isCanCtrlJumpSys = false;
                playerRigidbody2D.GetComponent<Nell_Script>().isCanCtrlMoveSys = false;
                playerRigidbody2D.GetComponent<Nell_Script>().isMove = false;
                playerRigidbody2D.GetComponent<Nell_Script>().isLeftButtonPush = false;
                playerRigidbody2D.GetComponent<Nell_Script>().isRightButtonPush = false;
                //開啟無敵
                playerHurtArea.enabled = false;
                isPlayerInvincible = true;
                if (playerRigidbody2D.transform.position.x < transform.position.x)
                {
                    playerRigidbody2D.transform.localScale = new Vector3(-1f, 1f, 1f);
                }
                else if (playerRigidbody2D.transform.position.x > transform.position.x)
                {
                    playerRigidbody2D.transform.localScale = new Vector3(1f, 1f, 1f);
                }
            }
            else if (!talkBoxGroupScript.isShow)
            {
                // Input is handed back on each frame with no dialogue. While invincibility is
                // still set, the hurt area comes back through CancelPlayerInvincible 2 s later.
                playerRigidbody2D.GetComponent<Nell_Script>().isCanCtrlJumpSys = true;
                playerRigidbody2D.GetComponent<Nell_Script>().isCanCtrlMoveSys = true;
                if (isPlayerInvincible)
                {
                    Invoke("CancelPlayerInvincible", 2f);
                }
            }
        }

        // Runs before animatorStateInfo is refreshed below, so Shadow reads the previous frame's
        // state.
        Shadow();

        //當Boss受創或下蹲中，Boss不會死亡
        if (isHurt || isKneel)
        {
            deadArea.enabled = false;
        }
        else if (!isHurt && !isKneel)
        {
            // deadArea is rewritten every frame from isHurt and isKneel, so a value set elsewhere
            // lasts one frame at most. The death block below runs later in the same frame and
            // overrides it.
            deadArea.enabled = true;
        }
        //當Bang死亡時，死亡區的作用會消失
        if (!lifeCheck.isLife)
        {
            //決定死亡
            deadArea.enabled = false;
            // Repeats every frame after death. actionNumber 7 matches no phase branch, so the boss
            // stops acting.
            actionNumber = 7;
            anim.Play("Defeat");
            boxCollider2D.enabled = false;
            //關閉音樂
            soundBGM[1].GetComponent<BGMVolumeCtrlScript>().adjustVolume -= 1f * Time.deltaTime;
            // Runs once. It waits for the player to be grounded, then clears isCanCtrlJumpSys,
            // which is its own entry condition. With actionNumber at 7, the dialogue block no
            // longer turns that flag back on.
            if (playerRigidbody2D.GetComponent<Nell_Script>().isOnGround && playerRigidbody2D.GetComponent<Nell_Script>().isCanCtrlJumpSys)
            {
                playerRigidbody2D.GetComponent<Nell_Script>().isCanCtrlJumpSys = false;
                playerRigidbody2D.GetComponent<Nell_Script>().isCanCtrlMoveSys = false;
                playerRigidbody2D.GetComponent<Nell_Script>().isMove = false;
                playerRigidbody2D.GetComponent<Nell_Script>().isLeftButtonPush = false;
                playerRigidbody2D.GetComponent<Nell_Script>().isRightButtonPush = false;
                playerRigidbody2D.velocity = new Vector2(0f, 0f);
                try
                {
                    // Any exception here is swallowed, so the fade and timers below are still
                    // scheduled.
                    achievement1_9.isShow = true;
                }
                catch
                {

                }
                BossDefeatAfterDestoryCtrl.active = true;
                //白到
                try
                {
                    // Timeline from this frame: overlay fades in from 4 s to 6 s and out from 6 s
                    // to 7 s, CloudBoomSound plays at 5 s, and GameSet runs at 8 s.
                    writeBG.DOFade(1f, 2f).SetDelay(4f);
                    writeBG.DOFade(0f, 1f).SetDelay(6f);
                }
                catch
                {
                    
                }
                Invoke("CloudBoomSound", 5f);
                Invoke("GameSet", 8f);
            }
            //從地板掉下去也會死機
            if (transform.position.y < -54f)
            {
                // Starts once: the body slides to x = 108 over 2 s, gets an 800 upward force and
                // doubles its scale over 2 s. The x scale keeps its sign, so the facing is kept
                // (-1 becomes -2).
                if (!isOnFireBody)
                {
                    isOnFireBody = true;
                    transform.DOMoveX(108f, 2f);
                    rigidbody2D.velocity = new Vector2(0f, 0f);
                    rigidbody2D.AddForce(new Vector2(0f, 800f));
                    transform.DOScale(new Vector3(2f * transform.localScale.x, 2f, 2f), 2f);
                }
                
            }
        }
        animatorStateInfo = anim.GetCurrentAnimatorStateInfo(0);
        // Grounding must be settled before the phase code below. This call also starts the phase 2
        // to 3 and 4 to 5 transitions.
        IsGroundCheck();
        //boss被攻擊時，會變小，所以當在正常的情況會把box collider2D鎮起來
        if (!isHurt && !isWeak)
        {
            lifeCheck.GetComponent<BoxCollider2D>().enabled = false;
        }
        // In phases 5 and 6 the alert repeats every 4 s of scaled time. The body collider is off
        // while moving upward and on otherwise, which overrides Action6's 0.2 s collider gap once
        // the velocity is no longer upward.
        if (actionNumber == 5 || actionNumber == 6)
        {
            if (alertSoundPlayTime < 0f)
            {
                alertSound.Play();
                alertSoundPlayTime = 4f;
            }
            alertSoundPlayTime -= 1f * Time.deltaTime;

            if (rigidbody2D.velocity.y > 0f)
            {
                boxCollider2D.enabled = false;
            }
            else
            {
                boxCollider2D.enabled = true;
            }
        }


        if (changedBGM)
        {
            // Crossfade at one unit per scaled second: from 1 and 0, both limits are reached after
            // about 1 s. The else branches clamp any overshoot so the equality test can pass and
            // end the fade.
            if (soundBGM[0].adjustVolume > 0f)
                soundBGM[0].adjustVolume -= 1f * Time.deltaTime;
            else
                soundBGM[0].adjustVolume = 0f;

            if (soundBGM[1].adjustVolume < 1f)
                soundBGM[1].adjustVolume += 1f * Time.deltaTime;
            else
                soundBGM[1].adjustVolume = 1f;

            if (soundBGM[0].adjustVolume == 0f && soundBGM[1].adjustVolume == 1f)
            {
                changedBGM = false;
            }
        }
        //PART1
        if (actionNumber == 1)
        {
            Action1();
            // Phase 1 also keeps littleMouseGameObjectGroup active every frame.
            littleMouseGameObjectGroup.active = true;
        }
        if (actionNumber == 3)
        {
            Action3();
        }
        if (actionNumber == 5)
        {
            AnimationCheck2();
        }

        //Action6
        if(actionNumber==6)
        {
            Action6();
            if (groundDownCheck.isOnGround)
            {
                // Only grounded player positions are kept, so an airborne player is targeted at
                // their last landing spot.
                playerOnPlantformPosition = playerRigidbody2D.transform.position.x;
            }
        }
        //PART2
        if (actionNumber == 2)
        {
            // The phase 2 steps come from the Invokes queued by Action2. Here the boss is pinned
            // after landing and rocket 4 is watched.
            AnimationCheck2();
            if (isOnGround)
            {
                rigidbody2D.velocity = new Vector2(0f, 0f);
            }

            // The impact registers only while attackTime is positive. Phase 2 code does not change
            // attackTime, so it keeps the value it had when phase 1 ended.
            if (p2Trace && attackTime > 0f)
            {
                // Rocket 4 reaching y = -23 is the impact. The screen shakes, time drops to 0.1
                // scale, the camera starts down, the boss hops and apple boxes 0–2 fall. Invoke
                // delays use scaled time, so the 0.25 s and 1.2 s waits stretch in real time
                // during the slowdown.
                if (rocketP2Group[4].transform.position.y <= -23f)
                {
                    cameraShakeCheck.shakeTime = 0.25f;
                    rocketP2Group[6].active = true;
                    p2Trace = false;
                    Invoke("Action2_5", 0.25f);
                    isTimeSlow = true;
                    Time.timeScale = 0.1f;
                    isCameraP2ToP3 = true;
                    rigidbody2D.AddForce(new Vector2(0f, 800f));
                    rocketP2Group[4].active = false;

                    appleBoxDrop[0].transform.DORotate(new Vector3(0f, 0f, 90f), 5f, RotateMode.Fast);
                    appleBoxDrop[0].GetComponent<Rigidbody2D>().gravityScale = 2f;

                    appleBoxDrop[1].transform.DORotate(new Vector3(0f, 0f, -90f), 5f, RotateMode.Fast);
                    appleBoxDrop[1].GetComponent<Rigidbody2D>().gravityScale = 2f;

                    appleBoxDrop[2].transform.DORotate(new Vector3(0f, 0f, -90f), 5f, RotateMode.Fast);
                    appleBoxDrop[2].GetComponent<Rigidbody2D>().gravityScale = 2f;

                    isPushMissile = false;
                    missileCtrlAnim[0].active = false;
                    missileCtrlAnim[1].active = false;
                    Invoke("Part2AppleGroupDrop", 1.2f);
                }

            }
            if (isTimeSlow)
            {
                // Time.deltaTime is itself scaled, so each step adds an amount proportional to the
                // current scale. From 0.1, the scale reaches 1 after about ln 10, roughly 2.3 real
                // seconds; the else branch then clamps it and arms the next phase.
                if (Time.timeScale < 1)
                {
                    Time.timeScale += 1f * Time.deltaTime;
                }
                else
                {
                    Time.timeScale = 1f;
                    isTimeSlow = false;
                    //切換到下一個teaser
                    isReadyToP3 = true;
                    
                }
            }
        }
        //PART4
        if (actionNumber == 4)
        {
            AnimationCheck2();
            if (isOnGround)
            {
                rigidbody2D.velocity = new Vector2(0f, 0f);
            }
            if (p4Trace)
            {
                // Mirrors the phase 2 impact at y = -46. It also starts the music crossfade and
                // places part4Object[4] on the live aim.
                if (part4Object[1].transform.position.y <= -46f)
                {
                    cameraShakeCheck.shakeTime = 0.25f;
                    part4Object[2].active = true;
                    part4Object[3].active = false;
                    part4Object[0].active = false;
                    part4Object[1].active = false;
                    p4Trace = false;
                    isTimeSlow = true;
                    Time.timeScale = 0.1f;
                    isCameraP4ToP5 = true;
                    rigidbody2D.AddForce(new Vector2(0f, 800f));
                    part4Object[4].transform.position = aimPart4[0].transform.position;
                    part4Object[4].active = true;
                    part4Object[5].active = true;
                    isPushMissile = false;
                    missileCtrlAnim[0].active = false;
                    missileCtrlAnim[1].active = false;

                    changedBGM = true;
                }
            }


            if (isTimeSlow)
            {
                // Same ramp as phase 2, sharing isTimeSlow. Its end arms phase 5 through
                // isReadyToP5.
                if (Time.timeScale < 1)
                {
                    Time.timeScale += 1f * Time.deltaTime;
                }
                else
                {
                    Time.timeScale = 1f;
                    isTimeSlow = false;
                    //切換到下一個teaser
                    isReadyToP5 = true;
                    
                }
            }
        }
        //Camera 2 to P3
        if (isCameraP2ToP3)
        {
            // Lowers the upper y limit at 20 units per scaled second and copies it to the lower
            // limit, so the view is pinned vertically while it slides. For example, from 0 it
            // passes -22 after about 1.1 s, and the else branch snaps it to exactly -22.
            if (cameraFollow.maxXAndY.y >= -22f)
            {
                cameraFollow.maxXAndY = new Vector2(cameraFollow.maxXAndY.x,
                    cameraFollow.maxXAndY.y - 20f * Time.deltaTime);
                cameraFollow.mixXAndY = cameraFollow.maxXAndY;
            }
            else
            {
                cameraFollow.maxXAndY = new Vector2(cameraFollow.maxXAndY.x,
                    -22f);
                cameraFollow.mixXAndY = cameraFollow.maxXAndY;
                isCameraP2ToP3 = false;
            }
        }

        //Camera 4 to P5
        if (isCameraP4ToP5)
        {
            // Same slide, stopping at -47.5. From -22 this takes about 1.3 s.
            if (cameraFollow.maxXAndY.y >= -47.5f)
            {
                cameraFollow.maxXAndY = new Vector2(cameraFollow.maxXAndY.x,
                    cameraFollow.maxXAndY.y - 20f * Time.deltaTime);
                cameraFollow.mixXAndY = cameraFollow.maxXAndY;
            }
            else
            {
                cameraFollow.maxXAndY = new Vector2(cameraFollow.maxXAndY.x,
                    -47.5f);
                cameraFollow.mixXAndY = cameraFollow.maxXAndY;
                isCameraP4ToP5 = false;
            }
        }
    }
    /// <summary>
    /// Invoked 1.2 s after the phase 2 impact.
    /// </summary>
    void Part2AppleGroupDrop()
    {
        appleBoxDrop[3].active = true;
    }
    /// <summary>
    /// Phase 1 clip choice. In the air the clip follows vertical velocity, and zero velocity leaves
    /// the clip unchanged. Hurt forces Defeat. On the ground, Duck plays while the pause timer runs
    /// and Weak during the vulnerable window; once the timer has run out outside the weak window,
    /// no grounded clip is chosen.
    /// </summary>
    void AnimationCheck1()
    {
        if (!isOnGround && !isHurt)
        {
            if (rigidbody2D.velocity.y > 0f)
            {
                anim.Play("JumpUp");
            }
            else if (rigidbody2D.velocity.y < 0f)
            {
                anim.Play("JumpDown");
            }
        }
        if (isHurt)
        {
            anim.Play("Defeat");
        }

        if (isOnGround)
        {
            if (!isWeak)
            {
                if (attackTime > 0f)
                {
                    anim.Play("Duck");
                }
            }
            else if (isWeak)
            {
                anim.Play("Weak");
            }
        }
    }
    /// <summary>
    /// Phase 6 animation. normalizedTime &gt; 1 means a clip has played through once, and that
    /// advances the weapon flags. When the remove clip ends, JumpCount returns to 5 and attackTime
    /// to 0.25, which restarts Action6's jumps. Jump and hurt clips apply in every sub-state, but
    /// grounded poses and speedWave update only while no weapon flag is set.
    /// </summary>
    void AnimationCheck6()
    {
        if (isGetWeapon)
        {
            anim.Play("BangGetWeapon");
        }
        if (animatorStateInfo.IsName("BangGetWeapon") && animatorStateInfo.normalizedTime > 1)
        {
            isGetWeapon = false;
            isKeepWeapon = true;
        }
        if (isKeepWeapon)
        {
            isGetWeapon = false;
            anim.Play("BangKeepWeapon");
        }
        if (isFireWeapon)
        {
            isGetWeapon = false;
            isKeepWeapon = false;
            anim.Play("BangFireWeapon");
        }
        if (animatorStateInfo.IsName("BangFireWeapon") && animatorStateInfo.normalizedTime > 1)
        {
            isGetWeapon = false;
            isFireWeapon = false;
            isKeepWeapon = true;
        }
        if (isRemoveWeapon)
        {
            isGetWeapon = false;
            isKeepWeapon = false;
            isFireWeapon = false;
            anim.Play("BangRemoveWeapon");
        }
        if (animatorStateInfo.IsName("BangRemoveWeapon") && animatorStateInfo.normalizedTime > 1)
        {
            isRemoveWeapon = false;
            JumpCount = 5;
            attackTime = 0.25f;
        }
        if (!isOnGround && !isHurt && !isHurtAnim)
        {
            if (rigidbody2D.velocity.y > 0f)
            {
                anim.Play("JumpUp");
            }
            else if (rigidbody2D.velocity.y < 0f)
            {
                anim.Play("JumpDown");
            }
        }
        if (isHurt || isHurtAnim)
        {
            anim.Play("Defeat");
        }
        if (!isGetWeapon && !isKeepWeapon && !isFireWeapon && !isRemoveWeapon)
        {
            if (isOnGround)
            {
                if (!isKneel && !isRun)
                {
                    if (!isWeak)
                    {
                        if (attackTime > 0f)
                        {
                            anim.Play("Duck");
                        }
                    }
                    else if (isWeak)
                    {
                        anim.Play("Weak");
                        // Weak here also hides sheildAnim.
                        sheildAnim.active = false;
                    }
                }
                else if (!isRun)
                {
                    anim.Play("Kneel");
                }
                else
                {
                    anim.Play("Run");
                }
            }
            if (isRun)
            {
                speedWave.active = true;
            }
            else
            {
                speedWave.active = false;
            }

        }
    }
    /// <summary>
    /// Phase 3 clip choice. In the air the clip follows vertical velocity unless a hurt flag is
    /// set, which forces Defeat. On the ground the priority is isDuck, then isRun, then isKneel,
    /// then the Duck or Weak default, because Duck is played last in the frame.
    /// </summary>
    void AnimationCheck3()
    {
        if (!isOnGround && !isHurt && !isHurtAnim)
        {
            if (rigidbody2D.velocity.y > 0f)
            {
                anim.Play("JumpUp");
            }
            else if (rigidbody2D.velocity.y < 0f)
            {
                anim.Play("JumpDown");
            }
        }
        if (isHurt || isHurtAnim)
        {
            anim.Play("Defeat");
        }
        if (isOnGround)
        {
            if (!isKneel && !isRun && !isDuck)
            {
                if (!isWeak)
                {
                    if (attackTime > 0f)
                    {
                        anim.Play("Duck");
                    }
                }
                else if (isWeak)
                {
                    anim.Play("Weak");
                }
            }
            else if (!isRun && !isDuck)
            {
                anim.Play("Kneel");
            }
            else if (!isDuck)
            {
                anim.Play("Run");
            }
            if (isDuck)
            {
                anim.Play("Duck");
            }

        }
        if (isRun)
        {
            speedWave.active = true;
        }
        else
        {
            speedWave.active = false;
        }
    }
    /// <summary>
    /// Shared by phases 2, 4 and 5. Grounded poses are Idle or the button push, with Kneel and Duck
    /// played after them. Airborne poses follow vertical velocity unless hurt.
    /// </summary>
    void AnimationCheck2()
    {
        
        if (isOnGround)
        {
            if (!isKneel && !isDuck)
            {
                if (!isPushMissile)
                {
                    anim.Play("Idle");
                }
                else if (isPushMissile)
                {
                    anim.Play("BangButtonpush");
                    missileCtrlAnim[0].active = true;
                    missileCtrlAnim[1].active = true;
                }
            } 
            if (isKneel)
            {
                anim.Play("Kneel");
            }
            if (isDuck)
            {
                anim.Play("Duck");
            }
            if(!isPushMissile)
            {
                missileCtrlAnim[0].active = false;
                missileCtrlAnim[1].active = false;

            }
        }
        if (!isOnGround && !isHurt)
        {
            if (rigidbody2D.velocity.y > 0f)
            {
                anim.Play("JumpUp");
            }
            else if (rigidbody2D.velocity.y < 0f)
            {
                anim.Play("JumpDown");
            }
        }
    }

    /// <summary>
    /// Casts three rays 0.15 units down on groundLayer from 1.4 below the pivot: at the centre and
    /// 0.55 to each side. Any hit counts as grounded, so an overhanging edge still stands. Grounded
    /// frames also consume isReadyToP3 and isReadyToP5, so phase changes after a slowdown wait for
    /// the boss to land.
    /// </summary>
    void IsGroundCheck()
    {
        //此為地上是否有懸空地形
        //上
        Vector2 boxSizeUp2 = new Vector2(transform.position.x - 0.4f, transform.position.y + 1.4f);
        Vector2 dirUp2 = Vector2.up * 0.1f;
        Debug.DrawRay(boxSizeUp2, dirUp2, Color.red);
        //下
        Vector2 boxSizeDown2 = new Vector2(transform.position.x, transform.position.y - 1.4f);
        Vector2 dirDown2 = Vector2.down * 0.15f;
        float distanceDown2 = 0.15f;
        Debug.DrawRay(boxSizeDown2, dirDown2, Color.red);
        RaycastHit2D raycastHit2DHurtDown2 = Physics2D.Raycast(boxSizeDown2, dirDown2, distanceDown2, groundLayer);
        //左
        Vector2 boxSizeL2 = new Vector2(transform.position.x - 0.55f, transform.position.y - 1.4f);
        Vector2 dirL2 = Vector2.down * 0.15f;
        float distanceL2 = 0.15f;
        Debug.DrawRay(boxSizeL2, dirL2, Color.red);
        RaycastHit2D raycastHit2DHurtL2 = Physics2D.Raycast(boxSizeL2, dirL2, distanceL2, groundLayer);
        //右
        Vector2 boxSizeR2 = new Vector2(transform.position.x + 0.55f, transform.position.y - 1.4f);
        Vector2 dirR2 = Vector2.down * 0.15f;
        float distanceR2 = 0.15f;
        Debug.DrawRay(boxSizeR2, dirR2, Color.red);
        RaycastHit2D raycastHit2DHurtR2 = Physics2D.Raycast(boxSizeR2, dirR2, distanceR2, groundLayer);

        if (raycastHit2DHurtDown2.collider == null && raycastHit2DHurtL2.collider == null && raycastHit2DHurtR2.collider == null)
        {
            isOnGround = false;
        }
        else if (raycastHit2DHurtDown2.collider != null || raycastHit2DHurtL2.collider != null || raycastHit2DHurtR2.collider != null)
        {
            isOnGround = true;
            // Phase 2 to 3 hand-off. The dialogue plays only while the BangTalkBoxPart2
            // PlayerPrefs flag is not 1 and the player is alive. The flag is set at once, so the
            // dialogue shows a single time per save. Otherwise phase 3 starts 0.5 s later. isDuck
            // is set on both paths.
            if (isReadyToP3)
            {
                isReadyToP3 = false;
                if (PlayerPrefs.GetInt("BangTalkBoxPart2") != 1 && playerRigidbody2D.GetComponent<Nell_Script>().isLife)
                {
                    talkBoxGroupScript.isShow = true;
                    talkBoxGroupScript.ReadButton("Text1-5-P2_1A");
                    isReadyToP3_talkBox = true;
                    PlayerPrefs.SetInt("BangTalkBoxPart2", 1);
                    // A difference of 0 or less (player to the right or level) gives scale -1 and
                    // isRightMove true.
                    if (transform.position.x - playerRigidbody2D.transform.position.x <= 0)
                    {
                        isRightMove = true;
                        transform.localScale = new Vector3(-1f, 1f, 1f);

                    }
                    if (transform.position.x - playerRigidbody2D.transform.position.x > 0)
                    {
                        isRightMove = false;
                        transform.localScale = new Vector3(1f, 1f, 1f);
                    }
                }
                else
                {
                    Invoke("Part2ToP3", 0.5f);
                }
                
                isDuck = true;
            }
            
            // Same hand-off for phase 5 with BangTalkBoxPart3. Without dialogue, Action5_1 and
            // Action5_1x run at 0.4 s and 0.41 s and Part4ToP5 at 0.5 s, so the backdrop appears
            // just before the laser timeline is queued.
            if (isReadyToP5)
            {
                isReadyToP5 = false;
                if (PlayerPrefs.GetInt("BangTalkBoxPart3") != 1 && playerRigidbody2D.GetComponent<Nell_Script>().isLife)
                {
                    talkBoxGroupScript.isShow = true;
                    talkBoxGroupScript.ReadButton("Text1-5-P3_1A");
                    isReadyToP5_talkBox = true;
                    PlayerPrefs.SetInt("BangTalkBoxPart3", 1);
                    isDuck = false;
                    if (transform.position.x - playerRigidbody2D.transform.position.x <= 0)
                    {
                        isRightMove = true;
                        transform.localScale = new Vector3(-1f, 1f, 1f);

                    }
                    if (transform.position.x - playerRigidbody2D.transform.position.x > 0)
                    {
                        isRightMove = false;
                        transform.localScale = new Vector3(1f, 1f, 1f);
                    }
                }
                else
                {
                    Invoke("Part4ToP5", 0.5f);
                    Invoke("Action5_1", 0.4f);
                    Invoke("Action5_1x", 0.41f);
                    //施展聽力-近
                    isDuck = true;
                }
                

            }
        }
        
    }
    /// <summary>
    /// Path into phase 3 without dialogue, matching the talk-box end check in Update.
    /// </summary>
    void Part2ToP3()
    {
        isReadyToP3_talkBox = false;
        talkBoxGroupScript.isShow = false;
        actionNumber = 3;
    }
    /// <summary>
    /// Path into phase 5 without dialogue; Action5 queues the whole laser timeline from this call.
    /// </summary>
    void Part4ToP5()
    {
        actionNumber = 5;
        isDuck = false;
        Action5();
    }
    /// <summary>
    /// Starts phase 4, 2 s after the phase 3 hit, and queues its timeline from this call. Jump at 1
    /// s, first warning at 3 s, first weapon at 5 s (collider off at 5.7 s), second warning at 7 s,
    /// second weapon at 9 s (9.7 s), rocket setup at 10 s, launch at 11.5 s. Random.Range(0, 10)
    /// gives 0–9, so values 6–9 (4 in 10) put side 0 first and 0–5 put side 1 first.
    /// </summary>
    void Action4()
    {
        part4Random = Random.Range(0, 10);

        isKneel = false;
        JumpCount = 5;
        lifeCheck.isHurt = false;
        Invoke("Action4_1", 1f);
        Invoke("Action4_2", 3f);
        Invoke("Action4_3", 5f);
        Invoke("Action4_3x", 5.7f);
        Invoke("Action4_4", 7f);
        Invoke("Action4_5", 9f);
        Invoke("Action4_5x", 9.7f);
        Invoke("Action4_6", 10f);
        Invoke("Action4_7", 11.5f);
    }
    /// <summary>
    /// Queues the 15 s laser timeline in one call, timed in scaled seconds from here. Each volley
    /// follows the same order: a Pre step places warnings, a move step positions the shooters, a
    /// fire step switches beams on and a stop step switches them off. Action5_13 hands over to
    /// phase 6 at 15 s.
    /// </summary>
    void Action5()
    {
        Invoke("Action5_2Pre", 1.5f);
        Invoke("Action5_2", 2f);
        Invoke("Action5_3", 3f);
        Invoke("Action5_4", 3.5f);
        Invoke("Action5_5Pre", 3.5f);
        Invoke("Action5_5", 4f);
        Invoke("Action5_6", 4.5f);
        Invoke("Action5_7", 5f);
        //八
        Invoke("Action5_8Pre", 5f);
        Invoke("Action5_8", 5.5f);
        Invoke("Action5_9", 6f);
        Invoke("Action5_10", 8f);
        Invoke("Action5_11", 12f);
        Invoke("Action5_11_1", 12.25f);
        Invoke("Action5_11_1Pre", 12.5f);
        Invoke("Action5_11_2", 12.5f);
        Invoke("Action5_11_3", 13.25f);
        Invoke("Action5_12", 14f);
        Invoke("Action5_13", 15f);
        
    }
    /// <summary>
    /// Shows both phase 5 backdrops and the shield, and sets the camera's isFly.
    /// </summary>
    void Action5_1()
    {
        //Part5 背景顯示
        part5background[0].active = true;
        part5background[1].active = true;
        sheildAnim.active = true;
        sheildSound1.Play();

        bangCamera.GetComponent<BangCameraSript>().isFly = true;
        

    }
    /// <summary>
    /// Zero-duration tweens put lasers 0–3 at x = 108 as their starting point.
    /// </summary>
    void Action5_1x()
    {
        part5background[1].active = false;
        lazerPart5[0].transform.DOMoveX(108f, 0f);
        lazerPart5[1].transform.DOMoveX(108f, 0f);
        lazerPart5[2].transform.DOMoveX(108f, 0f);
        lazerPart5[3].transform.DOMoveX(108f, 0f);

    }
    /// <summary>
    /// Warning x positions match where Action5_2 sends lasers 0–3 half a second later: 94, 122, 104
    /// and 112.
    /// </summary>
    void Action5_2Pre()
    {

        WarnningSignH[0].transform.position = new Vector3(94f, -45f, 0f);
        WarnningSignH[1].transform.position = new Vector3(122f, -45f, 0f);
        WarnningSignH[2].transform.position = new Vector3(104f, -45f, 0f);
        WarnningSignH[3].transform.position = new Vector3(112f, -45f, 0f);

        WarnningSignH[0].GetComponent<WarnningSignFlash>().SpriteRendererRecover();
        WarnningSignH[1].GetComponent<WarnningSignFlash>().SpriteRendererRecover();
        WarnningSignH[2].GetComponent<WarnningSignFlash>().SpriteRendererRecover();
        WarnningSignH[3].GetComponent<WarnningSignFlash>().SpriteRendererRecover();
    }
    void Action5_2()
    {
        isPushMissile = true;

        lazerPart5[0].transform.DOMove(new Vector3(94f, -44f, 0f), 0.5f);
        lazerPart5[1].transform.DOMove(new Vector3(122f, -44f, 0f), 0.5f);
        lazerPart5[2].transform.DOMove(new Vector3(104f, -44f, 0f), 0.5f);
        lazerPart5[3].transform.DOMove(new Vector3(112f, -44f, 0f), 0.5f);
    }
    /// <summary>
    /// First volley at 3 s. All four beams fire, the shake runs until Action5_4 sets it to 0, and
    /// the warnings are parked.
    /// </summary>
    void Action5_3()
    {
        lazerPart5[0].GetComponent<LazerShooterFireScript>().isFire = true;
        lazerPart5[1].GetComponent<LazerShooterFireScript>().isFire = true;
        lazerPart5[2].GetComponent<LazerShooterFireScript>().isFire = true;
        lazerPart5[3].GetComponent<LazerShooterFireScript>().isFire = true;

        lazerPart5[0].transform.FindChild("LazerSound").GetComponent<AudioSource>().Play();
        
        cameraShakeCheck.shakeTime = 10f;

        WarnningSignH[0].transform.position = new Vector3(0f, -45f, 0f);
        WarnningSignH[1].transform.position = new Vector3(0f, -45f, 0f);
        WarnningSignH[2].transform.position = new Vector3(0f, -45f, 0f);
        WarnningSignH[3].transform.position = new Vector3(0f, -45f, 0f);

    }
    void Action5_4()
    {
        lazerPart5[2].GetComponent<LazerShooterFireScript>().isFire = false;
        lazerPart5[3].GetComponent<LazerShooterFireScript>().isFire = false;
        cameraShakeCheck.shakeTime = 0f;
    }
    /// <summary>
    /// The warnings keep their x and move to -48 and -51, the heights lasers 2 and 3 take next.
    /// </summary>
    void Action5_5Pre()
    {

        WarnningSignW[0].transform.position = new Vector3(WarnningSignW[0].transform.position.x, -48f, 0f);
        WarnningSignW[0].GetComponent<WarnningSignFlash>().SpriteRendererRecover();

        WarnningSignW[1].transform.position = new Vector3(WarnningSignW[1].transform.position.x, -51f, 0f);
        WarnningSignW[1].GetComponent<WarnningSignFlash>().SpriteRendererRecover();

    }
    /// <summary>
    /// Lasers 2 and 3 move to x = 93 and 123 and turn ±90°, so their beams run across at -48 and
    /// -51.
    /// </summary>
    void Action5_5()
    {
        lazerPart5[2].transform.DOMove(new Vector3(93f, -48f, 0f), 0.5f);
        lazerPart5[2].transform.DORotate(new Vector3(0f, 0f, 90f), 0.5f, RotateMode.Fast);
        lazerPart5[3].transform.DOMove(new Vector3(123f, -51f, 0f), 0.5f);
        lazerPart5[3].transform.DORotate(new Vector3(0f, 0f, -90f), 0.5f, RotateMode.Fast);
    }
    void Action5_6()
    {
        lazerPart5[2].GetComponent<LazerShooterFireScript>().isFire = true;
        lazerPart5[3].GetComponent<LazerShooterFireScript>().isFire = true;
        lazerPart5[0].transform.FindChild("LazerSound").GetComponent<AudioSource>().Play();
        cameraShakeCheck.shakeTime = 10f;

        WarnningSignW[0].transform.position = new Vector3(WarnningSignW[0].transform.position.x, 100f, 0f);
        WarnningSignW[1].transform.position = new Vector3(WarnningSignW[1].transform.position.x, 100f, 0f);
    }
    void Action5_7()
    {
        lazerPart5[2].GetComponent<LazerShooterFireScript>().isFire = false;
        lazerPart5[3].GetComponent<LazerShooterFireScript>().isFire = false;
        cameraShakeCheck.shakeTime = 0f;
    }
    /// <summary>
    /// The first four warnings mark 94, 100, 116 and 122, where lasers 0–3 stand for the next
    /// volley.
    /// </summary>
    void Action5_8Pre()
    {

        WarnningSignH[0].transform.position = new Vector3(94f, -45f, 0f);
        WarnningSignH[0].GetComponent<WarnningSignFlash>().SpriteRendererRecover();

        WarnningSignH[1].transform.position = new Vector3(100f, -45f, 0f);
        WarnningSignH[1].GetComponent<WarnningSignFlash>().SpriteRendererRecover();

        WarnningSignH[2].transform.position = new Vector3(116f, -45f, 0f);
        WarnningSignH[2].GetComponent<WarnningSignFlash>().SpriteRendererRecover();

        WarnningSignH[3].transform.position = new Vector3(122f, -45f, 0f);
        WarnningSignH[3].GetComponent<WarnningSignFlash>().SpriteRendererRecover();

        WarnningSignH[4].transform.position = new Vector3(100f, -45f, 0f);
        WarnningSignH[4].GetComponent<WarnningSignFlash>().SpriteRendererRecover();

        WarnningSignH[5].transform.position = new Vector3(106f, -45f, 0f);
        WarnningSignH[5].GetComponent<WarnningSignFlash>().SpriteRendererRecover();

    }
    /// <summary>
    /// Lasers 2 and 3 return upright at 100 and 116; lasers 4 and 5 lower to y = -42.
    /// </summary>
    void Action5_8()
    {
        lazerPart5[2].transform.DOMove(new Vector3(100f, -44f, 0f), 0.5f);
        lazerPart5[2].transform.DORotate(new Vector3(0f, 0f, 0f), 0.5f, RotateMode.Fast);
        lazerPart5[3].transform.DOMove(new Vector3(116f, -44f, 0f), 0.5f);
        lazerPart5[3].transform.DORotate(new Vector3(0f, 0f, 0f), 0.5f, RotateMode.Fast);
        lazerPart5[4].transform.DOMoveY(-42f, 0.5f);
        lazerPart5[5].transform.DOMoveY(-42f, 0.5f);
    }
    /// <summary>
    /// Main volley at 6 s. All six beams fire, and lasers 0–3 slide right over 2 s (laser 0 from 94
    /// to 102). The shake is set to 999 so it lasts until Action5_12 zeroes it.
    /// </summary>
    void Action5_9()
    {
        lazerPart5[2].GetComponent<LazerShooterFireScript>().isFire = true;
        lazerPart5[3].GetComponent<LazerShooterFireScript>().isFire = true;
        lazerPart5[4].GetComponent<LazerShooterFireScript>().isFire = true;
        lazerPart5[5].GetComponent<LazerShooterFireScript>().isFire = true;
        lazerPart5[0].transform.FindChild("LazerSound").GetComponent<AudioSource>().Play();
        lazerPart5[0].transform.DOMove(new Vector3(102f, -44f, 0f), 2f).SetEase(Ease.Linear);
        lazerPart5[1].transform.DOMove(new Vector3(126f, -44f, 0f), 2f).SetEase(Ease.Linear);
        lazerPart5[2].transform.DOMove(new Vector3(108f, -44f, 0f), 2f).SetEase(Ease.Linear);
        lazerPart5[3].transform.DOMove(new Vector3(120f, -44f, 0f), 2f).SetEase(Ease.Linear);
        cameraShakeCheck.shakeTime = 999f;
        electricWave.active = true;

        WarnningSignH[0].transform.position = new Vector3(0f, -45f, 0f);
        WarnningSignH[1].transform.position = new Vector3(0f, -45f, 0f);
        WarnningSignH[2].transform.position = new Vector3(0f, -45f, 0f);
        WarnningSignH[3].transform.position = new Vector3(0f, -45f, 0f);
        WarnningSignH[4].transform.position = new Vector3(0f, -45f, 0f);
        WarnningSignH[5].transform.position = new Vector3(0f, -45f, 0f);
    }
    /// <summary>
    /// 4 s linear sweep left of 12 units per shooter; for example, laser 0 goes from 102 to 90.
    /// </summary>
    void Action5_10()
    {
        lazerPart5[0].transform.DOMove(new Vector3(90f, -44f, 0f), 4f).SetEase(Ease.Linear);
        lazerPart5[1].transform.DOMove(new Vector3(114f, -44f, 0f), 4f).SetEase(Ease.Linear);
        lazerPart5[2].transform.DOMove(new Vector3(96f, -44f, 0f), 4f).SetEase(Ease.Linear);
        lazerPart5[3].transform.DOMove(new Vector3(108f, -44f, 0f), 4f).SetEase(Ease.Linear);
    }
    /// <summary>
    /// 2 s return to the pre-sweep positions. It is still running while lasers 4 and 5 change pose
    /// between 12.25 and 13.25 s.
    /// </summary>
    void Action5_11()
    {
        lazerPart5[0].transform.DOMove(new Vector3(94f, -44f, 0f), 2f).SetEase(Ease.Linear);
        lazerPart5[1].transform.DOMove(new Vector3(122f, -44f, 0f), 2f).SetEase(Ease.Linear);
        lazerPart5[2].transform.DOMove(new Vector3(100f, -44f, 0f), 2f).SetEase(Ease.Linear);
        lazerPart5[3].transform.DOMove(new Vector3(116f, -44f, 0f), 2f).SetEase(Ease.Linear);
    }
    void Action5_11_1Pre()
    {
        WarnningSignW[0].transform.position = new Vector3(WarnningSignW[0].transform.position.x, -52.5f, 0f);
        WarnningSignW[0].GetComponent<WarnningSignFlash>().SpriteRendererRecover();
    }
    void Action5_11_1()
    {
        lazerPart5[4].GetComponent<LazerShooterFireScript>().isFire = false;
        lazerPart5[5].GetComponent<LazerShooterFireScript>().isFire = false;
    }
    /// <summary>
    /// Lasers 4 and 5 drop to y = -52.5 and turn -90° and +90° over 0.25 s, at the height marked by
    /// Action5_11_1Pre.
    /// </summary>
    void Action5_11_2()
    {
        lazerPart5[4].transform.DOMoveY(-52.5f, 0.25f).SetEase(Ease.Linear);
        lazerPart5[5].transform.DOMoveY(-52.5f, 0.25f).SetEase(Ease.Linear);
        lazerPart5[4].transform.DORotate(new Vector3(0f, 0f, -90f), 0.25f, RotateMode.Fast);
        lazerPart5[5].transform.DORotate(new Vector3(0f, 0f, 90f), 0.25f, RotateMode.Fast);
    }
    /// <summary>
    /// Lasers 4 and 5 fire along the low line and the electric wave ends.
    /// </summary>
    void Action5_11_3()
    {
        lazerPart5[4].GetComponent<LazerShooterFireScript>().isFire = true;
        lazerPart5[5].GetComponent<LazerShooterFireScript>().isFire = true;
        lazerPart5[0].transform.FindChild("LazerSound").GetComponent<AudioSource>().Play();
        electricWave.active = false;

        WarnningSignW[0].transform.position = new Vector3(WarnningSignW[0].transform.position.x, 100f, 0f);
    }
    /// <summary>
    /// End of the pattern. All beams stop, lasers 4 and 5 turn upright, and all six rise to y = -22
    /// over 1.5 s, with 4 and 5 starting half a second later.
    /// </summary>
    void Action5_12()
    {
        lazerPart5[0].GetComponent<LazerShooterFireScript>().isFire = false;
        lazerPart5[1].GetComponent<LazerShooterFireScript>().isFire = false;
        lazerPart5[2].GetComponent<LazerShooterFireScript>().isFire = false;
        lazerPart5[3].GetComponent<LazerShooterFireScript>().isFire = false;
        lazerPart5[4].GetComponent<LazerShooterFireScript>().isFire = false;
        lazerPart5[5].GetComponent<LazerShooterFireScript>().isFire = false;

        lazerPart5[4].transform.DORotate(new Vector3(0f, 0f, 0f), 0.5f, RotateMode.Fast);
        lazerPart5[5].transform.DORotate(new Vector3(0f, 0f, 0f), 0.5f, RotateMode.Fast);

        lazerPart5[0].transform.DOMoveY(-22f, 1.5f);
        lazerPart5[1].transform.DOMoveY(-22f, 1.5f);
        lazerPart5[2].transform.DOMoveY(-22f, 1.5f);
        lazerPart5[3].transform.DOMoveY(-22f, 1.5f);
        lazerPart5[4].transform.DOMoveY(-22f, 1.5f).SetDelay(0.5f);
        lazerPart5[5].transform.DOMoveY(-22f, 1.5f).SetDelay(0.5f); cameraShakeCheck.shakeTime = 0f;
    }
    /// <summary>
    /// Phase 6 starts only if the player is alive. attackTime 0.1 means the first jump comes 0.1 s
    /// of grounded time later.
    /// </summary>
    void Action5_13()
    {
        if (playerRigidbody2D.GetComponent<Nell_Script>().isLife)
        {
            isPushMissile = false;
            JumpCount = 5;
            actionNumber = 6;
            missileCtrlAnim[0].active = false;
            missileCtrlAnim[1].active = false;
            attackTime = 0.1f;
        }
    }
    /// <summary>
    /// Jump toward x = 108. The horizontal force is -30 times the offset: from x = 100 it is +240,
    /// from 116 it is -240, with 1200 upward.
    /// </summary>
    void Action4_1()
    {
        rigidbody2D.AddForce(new Vector2((transform.position.x - 108f) * -30f, 1200f));
        if (transform.position.x - playerRigidbody2D.transform.position.x <= 0)
        {
            isRightMove = true;
            transform.localScale = new Vector3(-1f, 1f, 1f);

        }
        if (transform.position.x - playerRigidbody2D.transform.position.x > 0)
        {
            isRightMove = false;
            transform.localScale = new Vector3(1f, 1f, 1f);
        }
    }
    /// <summary>
    /// Shows the first warning, stops the body and starts the button-push pose.
    /// </summary>
    void Action4_2()
    {
        if (part4Random > 5)
        {
            dangerMark[0].active = true;
        }
        else
        {
            dangerMark[1].active = true;
        }
        rigidbody2D.velocity = new Vector2(0f, 0f);
        isPushMissile = true;
    }
    /// <summary>
    /// Hides the first warning and sends the matching weapon out, dropping it 0.7 s after it starts
    /// sliding.
    /// </summary>
    void Action4_3()
    {
        if (part4Random > 5)
        {
            dangerMark[0].active = false;
            weaponV4[0].active = true;
            weaponV4[0].transform.DOMoveX(100f, 1f);
            weaponV4[0].transform.DOMoveY(-10f, 1f).SetDelay(0.7f);
        }
        else
        {
            dangerMark[1].active = false;
            weaponV4[1].active = true;
            weaponV4[1].transform.DOMoveX(115.5f, 1f);
            weaponV4[1].transform.DOMoveY(-10f, 1f).SetDelay(0.7f);
        }
    }
    void Action4_3x()
    {
        if (part4Random > 5)
        {
            weaponV4HurtCollider[0].active = false;
        }
        else
        {
            weaponV4HurtCollider[1].active = false;
        }
    }
    /// <summary>
    /// Second warning, on the side not used first.
    /// </summary>
    void Action4_4()
    {
        if (part4Random > 5)
        {
            dangerMark[1].active = true;
        }
        else
        {
            dangerMark[0].active = true;
        }
        isPushMissile = true;
    }
    /// <summary>
    /// Second weapon, mirroring Action4_3 for the other side.
    /// </summary>
    void Action4_5()
    {
        if (part4Random > 5)
        {
            dangerMark[1].active = false;
            weaponV4[1].active = true;
            weaponV4[1].transform.DOMoveX(115.5f, 1f);
            weaponV4[1].transform.DOMoveY(-10f, 1f).SetDelay(0.7f);
        }
        else
        {
            dangerMark[0].active = false;
            weaponV4[0].active = true;
            weaponV4[0].transform.DOMoveX(100f, 1f);
            weaponV4[0].transform.DOMoveY(-10f, 1f).SetDelay(0.7f);
        }
    }
    /// <summary>
    /// Same as Action4_3x for the second weapon; exceptions from the array access are swallowed.
    /// </summary>
    void Action4_5x()
    {
        if (part4Random > 5)
        {
            try
            {
                weaponV4HurtCollider[1].active = false;
            }
            catch
            {

            }
        }
        else
        {
            try
            {
                weaponV4HurtCollider[0].active = false;
            }
            catch
            {

            }
        }
    }
    /// <summary>
    /// Draws a fresh 0–9 value: 6–9 picks source 1 and 0–5 picks source 2. The chosen source's aim
    /// and rocket positions are copied into index 0, the source pair is hidden and part4Object[0]
    /// is switched on.
    /// </summary>
    void Action4_6()
    {
        if (Random.Range(0, 10) > 5)
        {
            aimPart4[0].transform.position = aimPart4[1].transform.position;
            rocketPart4[0].transform.position = rocketPart4[1].transform.position;
            aimPart4[1].active = false;
            rocketPart4[1].active = false;
        }
        else
        {
            aimPart4[0].transform.position = aimPart4[2].transform.position;
            rocketPart4[0].transform.position = rocketPart4[2].transform.position;
            aimPart4[2].active = false;
            rocketPart4[2].active = false;
        }
        part4Object[0].active = true;
    }
    /// <summary>
    /// Launches the rocket that Update tracks until it reaches y = -46.
    /// </summary>
    void Action4_7()
    {
        part4Object[1].active = true;
        p4Trace = true;
    }
    /// <summary>
    /// Starts phase 2, 2 s after the phase 1 hit. Clears the kneel, resets JumpCount and
    /// lifeCheck.isHurt, and queues the jump at 1 s and the rocket pairs at 3, 5 and 7 s.
    /// </summary>
    void Action2()
    {
        isKneel = false;
        JumpCount = 5;
        lifeCheck.isHurt = false;
        Invoke("Action2_1", 1f);
        Invoke("Action2_2", 3f);
        Invoke("Action2_3", 5f);
        Invoke("Action2_4", 7f);
    }
    void Action2_2()
    {
        rocketP2Group[0].active = true;
        rocketP2Group[1].active = true;
        Destroy(rocketP2Group[1], 2f);
        isPushMissile = true;
    }
    void Action2_3()
    {

        rocketP2Group[2].active = true;
        rocketP2Group[3].active = true;
        Destroy(rocketP2Group[3], 2f);
    }
    void Action2_4()
    {

        rocketP2Group[4].active = true;
        rocketP2Group[5].active = true;
        Destroy(rocketP2Group[5], 2f);
        // Arms the impact check in Update for rocket 4.
        p2Trace = true;
    }
    void Action2_5()
    {
        rocketP2Group[7].active = false;
    }

    /// <summary>
    /// Same jump toward x = 108 as Action4_1.
    /// </summary>
    void Action2_1()
    {
        rigidbody2D.AddForce(new Vector2((transform.position.x - 108f) * -30f, 1200f));
        if (transform.position.x - playerRigidbody2D.transform.position.x <= 0)
        {
            isRightMove = true;
            transform.localScale = new Vector3(-1f, 1f, 1f);

        }
        if (transform.position.x - playerRigidbody2D.transform.position.x > 0)
        {
            isRightMove = false;
            transform.localScale = new Vector3(1f, 1f, 1f);
        }
    }
    /// <summary>
    /// Phase 1, run every frame. On the ground the body is pinned and attackTime counts down; each
    /// time it runs out, the boss jumps at the player. With JumpCount starting at 5, the pause
    /// after landing is 0.1 s after the jumps at 5, 4 and 3, 1 s after the jump at 2, and 0.1 s
    /// after the last jump at 1, which also starts the shadow trail. Then the boss stays weak for 5
    /// s and the cycle starts over.
    /// </summary>
    void Action1()
    {
        AnimationCheck1();

        if (!isOnGround)
        {
            isCanPlayBangSoundTime -= 1f * Time.deltaTime;
        }
        if (isOnGround)
        {
            attackTime -= 1f * Time.deltaTime;
            rigidbody2D.velocity = new Vector2(0f, 0f);

            if (attackTime < 0f && JumpCount > 0)
            {
                if(JumpCount == 5)
                {
                    // Only the first jump of a cycle, at JumpCount 5, calls ReadyPosition on the
                    // audience group.
                    littleMouseGameObjectGroup.GetComponent<AudienceMouseGroupScript>().ReadyPosition();

                }
                // Horizontal force is -30 times the offset from the player. For example, boss at
                // 110 and player at 100 gives -300, so the push grows with distance.
                rigidbody2D.AddForce(new Vector2(
                    (transform.position.x - playerRigidbody2D.transform.position.x) * -30f, 1200f));
                if (transform.position.x - playerRigidbody2D.transform.position.x <= 0)
                {
                    isRightMove = true;
                    transform.localScale = new Vector3(-1f, 1f, 1f);

                }
                if (transform.position.x - playerRigidbody2D.transform.position.x > 0)
                {
                    isRightMove = false;
                    transform.localScale = new Vector3(1f, 1f, 1f);
                }
                isCanPlayBangSoundTime = 0.5f;
                if (JumpCount > 2)
                {
                    attackTime = 0.1f;
                }
                else if (JumpCount <= 2 && JumpCount > 1)
                {
                    attackTime = 1f;
                }
                if (JumpCount <= 1)
                {
                    attackTime = 0.1f;
                    isShadow = true;
                    shadowSound.Play();

                }
                JumpCount -= 1;
            }
            // JumpCount 0 opens the weak window: the lifeCheck collider opens and attackTime
            // becomes 5 s. Setting JumpCount to -1 keeps this from repeating, and the next block
            // resets everything once the 5 s pass.
            if (attackTime < 0f && JumpCount == 0 && !isWeak)
            {
                isShadow = false;
                lifeCheck.GetComponent<BoxCollider2D>().enabled = true;
                weakSound.Play();
                isWeak = true;
                attackTime = 5f;
                JumpCount = -1;
                bangCamera.GetComponent<BangCameraSript>().isEnable = false;
            }
            if (isWeak && attackTime < 0f && JumpCount == -1)
            {
                JumpCount = 5;
                isWeak = false;
                bangCamera.GetComponent<BangCameraSript>().RecoverCameraObj();
            }
        }

        // A hit reported by lifeCheck ends weakness and throws the boss upward with force 1000.
        // isHurt stops the same hit being taken twice.
        if (lifeCheck.isHurt && !isHurt)
        {
            isWeak = false;
            isHurt = true;
            rigidbody2D.AddForce(new Vector2(0f, 1000f));
        }

        // At the top of that rise, when vertical velocity turns negative, phase 2 begins. Action2
        // runs 2 s later, and the kneel keeps deadArea off meanwhile.
        if (isHurt && rigidbody2D.velocity.y < 0f)
        {
            isHurt = false;
            actionNumber = 2;
            anim.Play("JumpDown");
            Invoke("Action2", 2f);
            isKneel = true;
            bangCamera.GetComponent<BangCameraSript>().RecoverCameraObj();
        }
    }
    /// <summary>
    /// Invoked 0.2 s after a floor bounce in Action6.
    /// </summary>
    void RecoverBoxCollider2DEnabled()
    {
        boxCollider2D.enabled = true;
    }

    /// <summary>
    /// Phase 6, run every frame. Five quick jumps aim at the player's last grounded x. Then, on the
    /// ground: draw (0.5 s), rocket plus a laser shooter group (0.5 s), rocket (7 s), rocket (2 s),
    /// put away. AnimationCheck6 resets JumpCount when the put-away clip ends, so the cycle
    /// repeats.
    /// </summary>
    void Action6()
    {
        AnimationCheck6();

        if (!isOnGround)
        {
            isCanPlayBangSoundTime -= 1f * Time.deltaTime;
        }

        if (JumpCount >= 0)
        {
            //地板特效
            if (transform.position.y <= -54f && boxCollider2D.enabled && rigidbody2D.velocity.y < 0f)
            {
                // Below y = -54 while falling with the collider on, the boss is bounced back
                // toward the platform. Turning the collider off for 0.2 s keeps this condition
                // from matching again on the next frames.
                rigidbody2D.velocity = new Vector2(0f, 0f);
                rigidbody2D.AddForce(new Vector2((transform.position.x - playerOnPlantformPosition) * -30f, 1200f));
                boxCollider2D.enabled = false;
                Invoke("RecoverBoxCollider2DEnabled", 0.2f);
            }
        }

        if (isOnGround)
        {
            attackTime -= 1f * Time.deltaTime;
            rigidbody2D.velocity = new Vector2(0f, 0f);

            if (attackTime < 0f && JumpCount > 0)
            {
                isKneel = false;
                
                rigidbody2D.AddForce(new Vector2(
                    (transform.position.x - playerOnPlantformPosition) * -30f, 1200f));
                if (transform.position.x - playerRigidbody2D.transform.position.x <= 0)
                {
                    isRightMove = true;
                    transform.localScale = new Vector3(-1f, 1f, 1f);

                }
                if (transform.position.x - playerRigidbody2D.transform.position.x > 0)
                {
                    isRightMove = false;
                    transform.localScale = new Vector3(1f, 1f, 1f);
                }
                isCanPlayBangSoundTime = 0.1f;
                attackTime = 0.1f;
                JumpCount -= 1;
            }
            if (attackTime < 0f && JumpCount == 0)
            {
                isGetWeapon = true;
                JumpCount -= 1;
                attackTime = 0.5f;

            }
            if (attackTime < 0f && JumpCount == -1)
            {
                isFireWeapon = true;
                JumpCount -= 1;
                attackTime = 0.5f;
                GameObject temporaryObj = Instantiate(bangRocket, new Vector3(transform.position.x, transform.position.y + 1f, transform.position.z), Quaternion.identity);
                temporaryObj.active = true;
                rocketLauncherEffect.Play();
                // Only the first rocket of a cycle also spawns a laser shooter group, at the fixed
                // point (92, -37.98).
                Instantiate(lazerShooterGroups, new Vector3(92f, -37.98f, 0f), Quaternion.identity).active = true;
            }
            if (attackTime < 0f && JumpCount == -2)
            {
                isFireWeapon = true;
                JumpCount -= 1;
                attackTime = 7f;
                GameObject temporaryObj = Instantiate(bangRocket, new Vector3(transform.position.x, transform.position.y + 1f, transform.position.z), Quaternion.identity);
                temporaryObj.active = true;
                rocketLauncherEffect.Play();
            }
            if (attackTime < 0f && JumpCount == -3)
            {
                isFireWeapon = true;
                JumpCount -= 1;
                attackTime = 2f;
                GameObject temporaryObj = Instantiate(bangRocket, new Vector3(transform.position.x, transform.position.y + 1f, transform.position.z), Quaternion.identity);
                temporaryObj.active = true;
                rocketLauncherEffect.Play();
            }
            if (attackTime < 0f && JumpCount == -4)
            {
                isRemoveWeapon = true;
                // JumpCount -5 has no branch here; the cycle waits for AnimationCheck6 to finish
                // the remove clip.
                JumpCount -= 1;
            }
        }


        if (isWeak && attackTime < 0f && JumpCount == -9)
        {
            JumpCount = 5;
            isWeak = false;
            sheildAnim.active = true;
            sheildSound1.Play();

        }
    }
    void Action6_1()
    {


    }




    /// <summary>
    /// Phase 3, run every frame. Five jumps at the player as in phase 1, then a hop away from the
    /// apple box, a 0.5 s dash to the far end (96 and 120), and a jump to the centre that breaks
    /// the box. A 0.25 s stagger and a 5 s weak window follow, then the cycle repeats.
    /// </summary>
    void Action3()
    {
        AnimationCheck3();


        if (!isOnGround)
        {
            isCanPlayBangSoundTime -= 1f * Time.deltaTime;
        }
        // The stagger at JumpCount -5 is timed outside the grounded block, so it also advances in
        // the air.
        if (JumpCount == -5)
        {
            attackTime -= 1f * Time.deltaTime;
            if (attackTime < 0f)
            {
                JumpCount -= 1;
            }
        }
        if (isOnGround)
        {
            attackTime -= 1f * Time.deltaTime;
            rigidbody2D.velocity = new Vector2(0f, 0f);

            if (attackTime < 0f && JumpCount > 0)
            {
                //解除下蹲
                isDuck = false;

                isKneel = false;
                rigidbody2D.AddForce(new Vector2(
                    (transform.position.x - playerRigidbody2D.transform.position.x) * -30f, 1200f));
                if (transform.position.x - playerRigidbody2D.transform.position.x <= 0)
                {
                    isRightMove = true;
                    transform.localScale = new Vector3(-1f, 1f, 1f);

                }
                if (transform.position.x - playerRigidbody2D.transform.position.x > 0)
                {
                    isRightMove = false;
                    transform.localScale = new Vector3(1f, 1f, 1f);
                }
                isCanPlayBangSoundTime = 0.5f;
                if (JumpCount > 2)
                {
                    attackTime = 0.1f;
                }
                else if (JumpCount <= 2 && JumpCount > 1)
                {
                    attackTime = 1f;
                }
                if (JumpCount <= 1)
                {
                    attackTime = 0.1f;
                    isShadow = true;
                    shadowSound.Play();
                }
                JumpCount -= 1;
            }
            if (attackTime < 0f && JumpCount == 0)
            {
                // Box at exactly 120: hop toward 96 and face right, toward the box. Box at 96: the
                // reverse. The equality test is exact, so any other box x applies no force and
                // leaves the facing as it was.
                if (appleBox.transform.position.x == 120f)
                {
                    rigidbody2D.AddForce(new Vector2(
                    (transform.position.x - 96f) * -30f, 1200f));
                    isRightMove = true;
                    transform.localScale = new Vector3(-1f, 1f, 1f);
                }
                else if (appleBox.transform.position.x == 96f)
                {
                    rigidbody2D.AddForce(new Vector2(
                    (transform.position.x - 120f) * -30f, 1200f));
                    isRightMove = false;
                    transform.localScale = new Vector3(1f, 1f, 1f);
                }
                attackTime = 0.2f;
                JumpCount -= 1;
                isShadow = false;
            }
            if (attackTime < 0f && JumpCount == -1)
            {
                attackTime = 0.2f;
                JumpCount -= 1;
            }
            // Dash to the far end: from x ≤ 98 to 120, or from x ≥ 118 to 96, linear over 0.5 s.
            // The JumpCount -3 check below, not attackTime, ends it.
            if (attackTime < 0f && JumpCount == -2)
            {
                isRun = true;
                if (transform.position.x <= 98f)
                {
                    transform.DOMoveX(120f, 0.5f).SetEase(Ease.Linear);
                }
                else if (transform.position.x >= 118f)
                {
                    transform.DOMoveX(96f, 0.5f).SetEase(Ease.Linear);
                }
                attackTime = 2f;
                JumpCount -= 1;
            }
            //다시 과일가게로 돌아오는 중
            if (JumpCount == -3)
            {
                // Advances once the body reaches the end it faces; the hop set isRightMove toward
                // the box.
                if ((transform.position.x >= 120f && isRightMove) ||
                    (transform.position.x <= 96f && !isRightMove))
                {
                    JumpCount -= 1;
                }
            }
            if (JumpCount == -4)
            {
                // The crash throws the boss toward x = 108. The box is replaced by the explosion
                // and wood prefabs and then disabled, and isHurtAnim keeps Defeat playing.
                rigidbody2D.AddForce(new Vector2(
                    (transform.position.x - 108f) * -30f, 1200f));
                Instantiate(explosionEffectAppleBox, appleBox.transform.position,
                    Quaternion.identity).active = true;
                Instantiate(woodPrice, appleBox.transform.position,
                    Quaternion.identity).active = true;
                appleBox.active = false;
                isRun = false;
                isHurtAnim = true;
                isWeak = true;
                anim.Play("Defeat");
                JumpCount -= 1;
                attackTime = 0.25f;
                cameraShakeCheck.shakeTime = 1f;
                explosionSound.Play();
            }
            if(attackTime<0f && JumpCount == -6)
            {
                // After the stagger the weak window opens as in phase 1, with the lifeCheck
                // collider open for 5 s.
                lifeCheck.GetComponent<BoxCollider2D>().enabled = true;
                weakSound.Play();
                isHurtAnim = false;
                isWeak = true;
                attackTime = 5f;
                JumpCount -= 1;
                bangCamera.GetComponent<BangCameraSript>().isEnable = false;
            }
            if (isWeak && attackTime < 0f && JumpCount == -7)
            {
                JumpCount = 5;
                isWeak = false;
                bangCamera.GetComponent<BangCameraSript>().RecoverCameraObj();
            }
        }

        // The phase 3 hit. isReadyToP4 latches it so it is handled once.
        if (lifeCheck.isHurt && !isHurt && !isReadyToP4)
        {
            isWeak = false;
            isHurt = true;
            rigidbody2D.AddForce(new Vector2(0f, 1000f));
            isReadyToP4 = true;
        }

        // At the top of the hit's rise, phase 4 is queued for 2 s later and the boss kneels.
        // Setting actionNumber to 4 stops Action3 from running on later frames.
        if (isReadyToP4 && rigidbody2D.velocity.y < 0f)
        {
            //進入Part4
            isHurt = false;
            actionNumber = 4;
            anim.Play("JumpDown");
            Invoke("Action4", 2f);
            isKneel = true;
            bangCamera.GetComponent<BangCameraSript>().RecoverCameraObj();
        }


        
         
    }
}
