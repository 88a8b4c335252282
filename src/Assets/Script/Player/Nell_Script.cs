/*
 * Runs a 2D platformer player character each frame. It reads keyboard and joystick input, turns it
 * into Rigidbody2D velocity changes, finds ground with three short downward raycasts and picks an
 * animation state. Update calls a fixed chain: death, fat and hurt checks, then button hold
 * timers, gravity tuning and outfit layer sync, then input, movement, ground detection, animation
 * and cleanup checks. Each animation state is played on the base Animator and on eleven outfit
 * Animators so all layers stay in step; PlayerPrefs indices select those Animators through a
 * PaperDollScript. Timed recoveries are scheduled with Invoke by method name, and many public
 * flags are set or read by other components.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Nell_Script : MonoBehaviour
{
    #region --------- 引用變數 ---------
    [Header("Jump")]
    public float jumpHight = 2f;
    /// <summary>
    /// Used only as the upward-speed threshold in FirstJumpPush; below it, a push cuts the rise.
    /// </summary>
    public float jumpForce = 10f;
    /// <summary>
    /// Set true on every grounded frame in Update and read only by FirstJumpPush.
    /// </summary>
    private bool isCanJump = false;
    /// <summary>
    /// Reset to 1 on every grounded frame, and raised by JumpCountCheck when the jump key is
    /// released. Jumping needs it to be exactly 1, so after one release (count 2) no further jump
    /// works until the body lands again.
    /// </summary>
    [SerializeField] private int jumpCount = 1;
    /// <summary>
    /// Counts down while every ground ray misses, is set to 0.041 on any ray hit, and is zeroed by
    /// each jump or dash takeoff.
    /// </summary>
    [SerializeField] private float graceTimer = 0.1f;
    private Rigidbody2D rigidbody2D;

    [Header("Move")]
    public float moveSpeedForce = 1f;
    /// <summary>
    /// Base Animator; its layer 0 state is sampled each frame into animStateInfo, which drives the
    /// attack, shoot and jump-state checks.
    /// </summary>
    public Animator anim;
    /// <summary>
    /// Snapshot taken once per Update before input is handled, so every check later in the same
    /// frame sees the state as it was at the start of that frame, not any state just requested with
    /// Play.
    /// </summary>
    private AnimatorStateInfo animStateInfo;
    public bool isMove = false;
    private bool isDuck = false;
    public bool isPose = false;
    public bool isThrow = false;
    public bool isShoot = false;
    private bool isJumpButtonPush = false;
    public GameObject cubeBroker;
    public GameObject[] attackZone;
    public GameObject missSound;
    /// <summary>
    /// Pair of hold timer and flag for on-screen buttons: LeftMoveButtonStay sets the timer to 0.2
    /// and MoveButtonStayCheck drains it at 2.5 per second, so the flag stays true for about 0.2 /
    /// 2.5 = 0.08 s after the last Stay call.
    /// </summary>
    public bool isLeftButtonPush = false;
    private float LeftButtonTime = 0f; 
    public bool isRightButtonPush = false;
    private float RightButtonTime = 0f;
    /// <summary>
    /// Written by IsGroundCheck and cleared on takeoff by Jumping, the two Space abilities and the
    /// float cube trigger.
    /// </summary>
    public bool isOnGround;
    public bool isUseSpLayer = false;
    /// <summary>
    /// When true, IsGroundCheck runs every frame with longer side rays and a mask that changes with
    /// the jump state, FixFloat uses direction-dependent gravity, and SpLayerStepCheck freezes X
    /// position while no move button is held.
    /// </summary>
    public bool isUseSpLayerStep = false;
    /// <summary>
    /// Set by IsGroundCheck from which side ray reports a zero hit distance, then read by FixFloat
    /// to choose between gravity 2.5 and 6 for each direction of travel.
    /// </summary>
    public bool isLeftHight = false;
    /// <summary>
    /// Drained by Time.deltaTime every Update with no floor and reset to spLayerCDTimeMax by each
    /// Jumping call; while it is still positive, FixFloat skips the grounded gravity override used
    /// in the isUseSpLayerStep mode.
    /// </summary>
    public float spLayerCDTime;
    public float spLayerCDTimeMax;
    public float onGroundTime_SpLayerStep;
    /// <summary>
    /// Window during which NellAnimation may play JumpUp in the isUseSpLayerStep mode: set to 0.5
    /// on the jump press, cut to at most 0.05 on release, and drained each frame only while that
    /// mode is on.
    /// </summary>
    public float useSpLayerStepJumpCDTime;
    /// <summary>
    /// Latched on the jump press so that the release branch (velocity cut and jumpCount increment)
    /// runs once per press rather than on every frame the key is up.
    /// </summary>
    private bool isJumpKeyDown;
    /// <summary>
    /// Mask for all three ground rays; in the isUseSpLayerStep mode Update overwrites it every
    /// frame.
    /// </summary>
    public LayerMask groundLayer;
    public GameObject jumpSound;
    public AudioSource itemGetSound;
    public AudioSource waveSound;

    [Header("Life Control")]
    public bool isLife = true;
    public bool isCanCtrlMove = true;
    public IsLifeCheck lifeCheck;
    public BoxCollider2D boxCollider2D;
    public CircleCollider2D circleCollider2D;
    public BoxCollider2D boxCollider2D2;
    public BoxCollider2D cubeBroken;
    public BoxCollider2D hurtArea;
    /// <summary>
    /// While true, FatCheck runs every frame: it swaps visuals, locks both control systems and
    /// clears the move flags; nothing in this class sets it back to false.
    /// </summary>
    public bool isFat = false;
    public GameObject fatAnim;
    public bool isHurt = false;
    public bool isHurtSP = false;
    public bool isHurtFly = false;
    /// <summary>
    /// Drives the hurt blink: it runs down from 0.1 and wraps back to 0.1, and the second half of
    /// each 0.1 s cycle moves the sprite to z = -800.
    /// </summary>
    public float hurtFlashTime;
    public AudioSource hurtAudioEffect;
    public bool isStageClear = false;
    [SerializeField] private FadeInOutScript fadeInOutScript;
    [SerializeField] private AudioSource bgmSound;
    [SerializeField] private GameOverTextScript gameOverTextScript;

    [Header("道具操作")]
    public bool isCanCtrlMoveSys = true;
    public bool isCanCtrlJumpSys = true;
    public GameObject faceImage;
    public bool isGetApple;
    public bool isGetCheese;
    public bool isGetPan;
    public bool isGetUno;
    public GameObject[] itemButton;
    public GameObject[] itemGameObjects;
    [SerializeField] private GameObject panAttackAnim;
    [SerializeField] private GameObject panAttackArea;
    /// <summary>
    /// When false, an airborne character holding the pan has the pan animation hidden and movement
    /// control restored each frame by ThrowPanAnimCheck.
    /// </summary>
    [SerializeField] private bool isCanAirAttack = false;
    [SerializeField] private GameObject groundBroken;

    [Header("乙女心技能")]
    public bool isDash1_3 = false;
    public GameObject dashEffectObject;

    [Header("裝備相關")]
    public float passiveLeftMoveSpeed;
    public float passiveRightMoveSpeed;
    [SerializeField] private bool isInRoom;
    [SerializeField] private PaperDollScript paperDollScript;
    [SerializeField] private bool isUsePaperDoll;
    public SpriteRenderer originalNell;
    public Animator nellNude;
    /// <summary>
    /// Each outfit slot is a group index and an item index into PaperDollScript arrays, with -1
    /// meaning the slot is empty. The initial values here are replaced in Awake by
    /// GetPaperDollInformation.
    /// </summary>
    public int nellClotherGroup = -1;
    public int nellClotherNumber = -1;
    public Animator nellClotherAnimator;
    [SerializeField] private int nellFaceGroup = -1;
    [SerializeField] private int nellFaceNumber = -1;
    public Animator nellFaceAnimator;
    [SerializeField] private int nellHatGroup = -1;
    [SerializeField] private int nellHatNumber = -1;
    public Animator nellHatAnimator;
    [SerializeField] private int nellPendantsGroup = -1;
    [SerializeField] private int nellPendantsNumber = -1;
    public Animator nellPendantsAnimator;
    [SerializeField] private int nellFaceOrnamentGroup = -1;
    [SerializeField] private int nellFaceOrnamentNumber = -1;
    public Animator nellFaceOrnamentAnimator;
    [SerializeField] private int nellCapeGroup = -1;
    [SerializeField] private int nellCapeNumber = -1;
    public Animator nellCapeAnimator;
    public Animator nellCapeAhadAnimator;
    [SerializeField] private int nellTrousersGroup = -1;
    [SerializeField] private int nellTrousersNumber = -1;
    public Animator nellTrousersAnimator;
    [SerializeField] private int nellShoesGroup = -1;
    [SerializeField] private int nellShoesNumber = -1;
    public Animator nellShoesAnimator;
    [SerializeField] private int nellTailGroup;
    [SerializeField] private int nellTailNumber;
    public Animator nellTailAnimator;

    [Header("角色操作系統")]
    public bool isCanCtrlDashSys = false;
    public AudioSource dashEffectSound;
    public GameObject dashWaveEffect;
    public LaserObjectGroup laserGroup;
    public GameObject laserMuzzle;
    /// <summary>
    /// Selects which Space ability runs. The value 3 also changes throw rules: it blocks starting a
    /// move while throwing on the ground, keeps Move/Run from overriding Attack, and on landing
    /// clears the buttons instead of ending the throw.
    /// </summary>
    public int characterNumber;
    public bool isHightJump = false;
    public bool isDoge = false;
    public bool isDogeing = false;
    public bool isDogeChargingDone = true;
    [SerializeField] private AudioSource[] weaponSound;
    /// <summary>
    /// Multiplier on the capped run speed: 1 normally, 2 for 0.3 s after the characterNumber 1
    /// boost. CancelMoveSpeedUp puts it back to 1.
    /// </summary>
    public float nellSpeedUpForce = 1f;
    /// <summary>
    /// When false, Update skips NellAnimation, so a state played by the hurt knockback or by
    /// AnimatorMove is not overwritten on the next frame.
    /// </summary>
    public bool isAnimatorAutoMode = true;
    public bool isJumpDoge = false;

    /// <summary>
    /// While true, the jump-release branch in Update is held back, so the velocity cut and
    /// jumpCount increment wait until it clears, because isJumpKeyDown stays latched.
    /// </summary>
    public bool isAnimatorScriptPlaying = false;
    #endregion

    void Awake()
    {
        // Cached first because nearly every other method in Update reads or writes this body.
        rigidbody2D = GetComponent<Rigidbody2D>();
        // Loads the outfit indices here so that the first Update's PaperDoll call already has the
        // slot values to pick Animators from.
        GetPaperDollInformation();
        // Locks movement for 0.5 s at spawn. If the flag starts false in the inspector it stays
        // false, because no recovery is scheduled. Invoke finds the method by its string name, so
        // renaming RecoverMoveInitialization stops the recovery without any compile error.
        if (isCanCtrlMoveSys)
        {
            isCanCtrlMoveSys = false;
            Invoke("RecoverMoveInitialization", 0.5f);
        }
        // Same 0.5 s startup lock for jumping, with the same string-name dependency on
        // RecoverJumpInitialization.
        if (isCanCtrlJumpSys)
        {
            isCanCtrlJumpSys = false;
            Invoke("RecoverJumpInitialization", 0.5f);
        }
    }

    /// <summary>
    /// Runs only through the Invoke scheduled in Awake.
    /// </summary>
    void RecoverMoveInitialization()
    {
        isCanCtrlMoveSys = true;
    }

    /// <summary>
    /// Runs only through the Invoke scheduled in Awake.
    /// </summary>
    void RecoverJumpInitialization()
    {
        isCanCtrlJumpSys = true;
    }

    void Start()
    {
        
    }
    /// <summary>
    /// Reads 18 saved ints, two per outfit slot. PlayerPrefs.GetInt returns 0 for a missing key, so
    /// a slot with no saved value becomes group 0, item 0 (the first item) rather than -1 (empty).
    /// </summary>
    void GetPaperDollInformation()
    {
        nellClotherGroup = PlayerPrefs.GetInt("nellClotherGroup");
        nellClotherNumber = PlayerPrefs.GetInt("nellClotherNumber");
        nellFaceGroup = PlayerPrefs.GetInt("nellFaceGroup");
        nellFaceNumber = PlayerPrefs.GetInt("nellFaceNumber");
        nellHatGroup = PlayerPrefs.GetInt("nellHatGroup");
        nellHatNumber = PlayerPrefs.GetInt("nellHatNumber");
        nellPendantsGroup = PlayerPrefs.GetInt("nellPendantsGroup");
        nellPendantsNumber = PlayerPrefs.GetInt("nellPendantsNumber");
        nellFaceOrnamentGroup = PlayerPrefs.GetInt("nellFaceOrnamentGroup");
        nellFaceOrnamentNumber = PlayerPrefs.GetInt("nellFaceOrnamentNumber");
        nellCapeGroup = PlayerPrefs.GetInt("nellCapeGroup");
        nellCapeNumber = PlayerPrefs.GetInt("nellCapeNumber");
        nellTrousersGroup = PlayerPrefs.GetInt("nellTrousersGroup");
        nellTrousersNumber = PlayerPrefs.GetInt("nellTrousersNumber");
        nellShoesGroup = PlayerPrefs.GetInt("nellShoesGroup");
        nellShoesNumber = PlayerPrefs.GetInt("nellShoesNumber");
        nellTailGroup = PlayerPrefs.GetInt("nellTailGroup");
        nellTailNumber = PlayerPrefs.GetInt("nellTailNumber");

        // When the loaded scene has build index 6, the saved outfit is ignored: clothes, face and
        // tail are forced to group 0, item 0, and every other slot is emptied.
        if (Application.loadedLevel == 6)
        {
            nellClotherGroup = 0;
            nellClotherNumber = 0;
            nellFaceGroup = 0;
            nellFaceNumber = 0;
            nellHatGroup = -1;
            nellHatNumber = -1;
            nellPendantsGroup = -1;
            nellPendantsNumber = -1;
            nellFaceOrnamentGroup = -1;
            nellFaceOrnamentNumber = -1;
            nellCapeGroup = -1;
            nellCapeNumber = -1;
            nellTrousersGroup = -1;
            nellTrousersNumber = -1;
            nellShoesGroup = -1;
            nellShoesNumber = -1;
            nellTailGroup = 0;
            nellTailNumber = 0;
        }
        // Build index 14 gets the same forced outfit but with no clothes, so PaperDoll shows the
        // original sprite instead of the nude base layer.
        if (Application.loadedLevel == 14)
        {
            nellClotherGroup = -1;
            nellClotherNumber = -1;
            nellFaceGroup = 0;
            nellFaceNumber = 0;
            nellHatGroup = -1;
            nellHatNumber = -1;
            nellPendantsGroup = -1;
            nellPendantsNumber = -1;
            nellFaceOrnamentGroup = -1;
            nellFaceOrnamentNumber = -1;
            nellCapeGroup = -1;
            nellCapeNumber = -1;
            nellTrousersGroup = -1;
            nellTrousersNumber = -1;
            nellShoesGroup = -1;
            nellShoesNumber = -1;
            nellTailGroup = 0;
            nellTailNumber = 0;
        }
    }
    /// <summary>
    /// Runs every Update and re-resolves every layer Animator from the slot indices. For an empty
    /// slot it hides the Animator currently referenced, then points the field at entry [0][0] of
    /// that group. The animation methods call Play on every layer field without checks, so each
    /// field has to keep referencing an Animator even when its slot is empty.
    /// </summary>
    void PaperDoll()
    {
        if (isUsePaperDoll)
        {
            #region 在PaperDoll啟用時 檢查衣服
            // A chosen outfit hides the plain sprite and shows the nude base with the clothes
            // layer drawn over it.
            if (nellClotherGroup != -1)
            {
                originalNell.enabled = false;
                nellNude.gameObject.SetActive(true);
                nellClotherAnimator = paperDollScript.clothesGroup[nellClotherGroup].GetComponent<PaperObjectScript>().paperDoll[nellClotherNumber].GetComponent<Animator>();
                nellClotherAnimator.gameObject.SetActive(true);
            }
            else if (nellClotherGroup == -1)
            {
                // Any exception inside this block (for example, on a field that has no Animator
                // yet) ends it at that statement, and the catch hides the error, so the steps
                // after the failing one are skipped for that frame.
                try
                {
                    originalNell.enabled = true;
                    nellNude.gameObject.SetActive(false);
                    nellClotherAnimator.gameObject.SetActive(false);
                    nellClotherAnimator = paperDollScript.clothesGroup[0].GetComponent<PaperObjectScript>().paperDoll[0].GetComponent<Animator>();
                }
                catch
                { }
            }
            #endregion

            #region 在PaperDoll啟用時 檢查臉
            // Hiding happens before the field is reassigned, so the object hidden is the one that
            // was shown last, not the fallback [0][0] entry.
            if (nellFaceGroup == -1)
            {
                nellFaceAnimator.gameObject.SetActive(false);
                nellFaceAnimator = paperDollScript.faceShapeGroup[0].GetComponent<PaperObjectScript>().paperDoll[0].GetComponent<Animator>();
            }
            if (nellFaceGroup != -1)
            {
                nellFaceAnimator = paperDollScript.faceShapeGroup[nellFaceGroup].GetComponent<PaperObjectScript>().paperDoll[nellFaceNumber].GetComponent<Animator>();
                nellFaceAnimator.gameObject.SetActive(true);
            }
            #endregion

            #region 在PaperDoll啟用時 檢查帽子
            if (nellHatGroup == -1)
            {
                nellHatAnimator.gameObject.SetActive(false);
                nellHatAnimator = paperDollScript.hatGroup[0].GetComponent<PaperObjectScript>().paperDoll[0].GetComponent<Animator>();
            }
            if (nellHatGroup != -1)
            {
                nellHatAnimator = paperDollScript.hatGroup[nellHatGroup].GetComponent<PaperObjectScript>().paperDoll[nellHatNumber].GetComponent<Animator>();
                nellHatAnimator.gameObject.SetActive(true);
            }
            #endregion

            #region 在PaperDoll啟用時 檢查掛飾
            if (nellPendantsGroup == -1)
            {
                nellPendantsAnimator.gameObject.SetActive(false);
                nellPendantsAnimator = paperDollScript.pendantsGroup[0].GetComponent<PaperObjectScript>().paperDoll[0].GetComponent<Animator>();
            }
            if (nellPendantsGroup != -1)
            {
                nellPendantsAnimator = paperDollScript.pendantsGroup[nellPendantsGroup].GetComponent<PaperObjectScript>().paperDoll[nellPendantsNumber].GetComponent<Animator>();
                nellPendantsAnimator.gameObject.SetActive(true);
            }
            #endregion

            #region 在PaperDoll啟用時 檢查臉上裝飾
            if (nellFaceOrnamentGroup == -1)
            {
                nellFaceOrnamentAnimator.gameObject.SetActive(false);
                nellFaceOrnamentAnimator = paperDollScript.faceOrnamentGroup[0].GetComponent<PaperObjectScript>().paperDoll[0].GetComponent<Animator>();
            }
            if (nellFaceOrnamentGroup != -1)
            {
                nellFaceOrnamentAnimator = paperDollScript.faceOrnamentGroup[nellFaceOrnamentGroup].GetComponent<PaperObjectScript>().paperDoll[nellFaceOrnamentNumber].GetComponent<Animator>();
                nellFaceOrnamentAnimator.gameObject.SetActive(true);
            }
            #endregion

            #region 在PaperDoll啟用時 檢查披風
            // The cape uses two Animators drawn from capeGroup and capeGroupAhead with the same
            // group and item indices, so the two arrays must line up entry for entry.
            if (nellCapeGroup == -1)
            {
                nellCapeAnimator.gameObject.SetActive(false);
                nellCapeAnimator = paperDollScript.capeGroup[0].GetComponent<PaperObjectScript>().paperDoll[0].GetComponent<Animator>();
                nellCapeAhadAnimator.gameObject.SetActive(false);
                nellCapeAhadAnimator = paperDollScript.capeGroupAhead[0].GetComponent<PaperObjectScript>().paperDoll[0].GetComponent<Animator>();
            }
            if (nellCapeGroup != -1)
            {
                nellCapeAnimator = paperDollScript.capeGroup[nellCapeGroup].GetComponent<PaperObjectScript>().paperDoll[nellCapeNumber].GetComponent<Animator>();
                nellCapeAnimator.gameObject.SetActive(true);
                nellCapeAhadAnimator = paperDollScript.capeGroupAhead[nellCapeGroup].GetComponent<PaperObjectScript>().paperDoll[nellCapeNumber].GetComponent<Animator>();
                nellCapeAhadAnimator.gameObject.SetActive(true);
            }
            #endregion

            #region 在PaperDoll啟用時 檢查褲子
            if (nellTrousersGroup == -1)
            {
                nellTrousersAnimator.gameObject.SetActive(false);
                nellTrousersAnimator = paperDollScript.trousersGroup[0].GetComponent<PaperObjectScript>().paperDoll[0].GetComponent<Animator>();
            }
            if (nellTrousersGroup != -1)
            {
                nellTrousersAnimator = paperDollScript.trousersGroup[nellTrousersGroup].GetComponent<PaperObjectScript>().paperDoll[nellTrousersNumber].GetComponent<Animator>();
                nellTrousersAnimator.gameObject.SetActive(true);
            }
            #endregion

            #region 在PaperDoll啟用時 檢查鞋子
            if (nellShoesGroup == -1)
            {
                nellShoesAnimator.gameObject.SetActive(false);
                nellShoesAnimator = paperDollScript.shoesGroup[0].GetComponent<PaperObjectScript>().paperDoll[0].GetComponent<Animator>();
            }
            if (nellShoesGroup != -1)
            {
                nellShoesAnimator = paperDollScript.shoesGroup[nellShoesGroup].GetComponent<PaperObjectScript>().paperDoll[nellShoesNumber].GetComponent<Animator>();
                nellShoesAnimator.gameObject.SetActive(true);
            }
            #endregion

            #region 在PaperDoll啟用時 檢查尾巴
            if (nellTailGroup == -1)
            {
                nellTailAnimator.gameObject.SetActive(false);
                nellTailAnimator = paperDollScript.tailGroup[0].GetComponent<PaperObjectScript>().paperDoll[0].GetComponent<Animator>();
            }
            if (nellTailGroup != -1)
            {
                nellTailAnimator = paperDollScript.tailGroup[nellTailGroup].GetComponent<PaperObjectScript>().paperDoll[nellTailNumber].GetComponent<Animator>();
                nellTailAnimator.gameObject.SetActive(true);
            }
            #endregion
        }
        // With the paper doll off, only the plain sprite is shown and the nude, clothes and face
        // layers are hidden. The other layers keep whatever active state they had.
        if (!isUsePaperDoll)
        {
            originalNell.enabled = true;
            nellNude.gameObject.SetActive(false);
            nellClotherAnimator.gameObject.SetActive(false);
            nellFaceAnimator.gameObject.SetActive(false);
        }
    }

    void Update()
    {
        // The death check runs first, so a death reported this frame freezes the body and plays
        // Defeat before any input is handled.
        NellDeadCheck();
        FatCheck();
        PlayerHurtCheck();
        // Runs before input is read, so the keyboard path below can set a push flag that this
        // timer check just cleared, and keys keep working without the on-screen buttons.
        MoveButtonStayCheck();
        FixFloat();
        PaperDoll();
        // Drops by 1 per second of frame time and is allowed to go negative; only its sign matters
        // in FixFloat.
        spLayerCDTime -= 1 * Time.deltaTime;
        animStateInfo = anim.GetCurrentAnimatorStateInfo(0);
        // Input, movement, ground detection and animation all pause while dead or while either the
        // settings or the shop PlayerPrefs flag equals 1. The checks above this line still run.
        if (isLife && PlayerPrefs.GetInt("IsSettingOpen") != 1 && PlayerPrefs.GetInt("IsShopingOpen") != 1)
        {
            // Left counts if the key is held, the "X axis" reads exactly -1, or "Xbox + X" is
            // negative.
            if (Input.GetKey(InputControllerScript.LeftKeyCode) || Input.GetAxis("X axis") == -1 || Input.GetAxis("Xbox + X") < 0)
            {
                if (!isStageClear)
                {
                    LeftMoveButtonPush();
                }
            }
            // Release needs every source to be neutral, with both axes exactly 0, and the move
            // system unlocked; a partly deflected stick therefore neither pushes nor releases.
            if (!(Input.GetKey(InputControllerScript.LeftKeyCode)) && Input.GetAxis("X axis") == 0 && Input.GetAxis("Xbox + X") == 0 && isCanCtrlMoveSys)
            {
                CancelMoveL();
            }


            if (Input.GetKey(InputControllerScript.RightKeyCode) || Input.GetAxis("X axis") == 1 || Input.GetAxis("Xbox + X") > 0)
            {
                if (!isStageClear)
                {
                    RightMoveButtonPush();
                }       
            }
            if (!(Input.GetKey(InputControllerScript.RightKeyCode)) && Input.GetAxis("X axis") == 0 && Input.GetAxis("Xbox + X") == 0 && isCanCtrlMoveSys)
            {
                CancelMoveR();
            }


            // Jump reacts only to the press edge of the key or joystick button 0; holding does not
            // repeat it.
            if (Input.GetKeyDown(InputControllerScript.JumpKeyCode) || Input.GetKeyDown(KeyCode.Joystick1Button0))
            {
                if (!isStageClear)
                {
                    Jump();
                    // Opens the 0.5 s JumpUp window used by NellAnimation in the isUseSpLayerStep
                    // mode.
                    if (isUseSpLayerStep)
                    {
                        useSpLayerStepJumpCDTime = 0.5f;
                    }

                    #region Jump Duration
                    isJumpKeyDown = true;
                    #endregion
                }
            }
            // Variable jump height: releasing while rising multiplies the upward speed by 0.3, so
            // a body rising at 10 drops to 3. When time is stopped or a script is animating, the
            // latch stays set and the cut runs on the first frame that allows it.
            if (!(Input.GetKey(InputControllerScript.JumpKeyCode)) && !(Input.GetKey(KeyCode.Joystick1Button0)) && isJumpKeyDown)
            {
                if (Time.timeScale != 0 && !isAnimatorScriptPlaying)
                {
                    JumpCountCheck();
                    isJumpKeyDown = false;
                }
                // An early release shrinks the JumpUp window to 0.05 s, so JumpDown follows almost
                // at once.
                if (isUseSpLayerStep)
                {
                    if (useSpLayerStepJumpCDTime > 0.05f)
                    {
                        useSpLayerStepJumpCDTime = 0.05f;
                    }
                }
            }

            // Duck counts if the key is held, the "Y axis" reads exactly 1, or "Xbox + Y" is
            // negative.
            if (Input.GetKey(InputControllerScript.DuckKeyCode) || Input.GetAxis("Y axis") == 1 || Input.GetAxis("Xbox + Y") < 0)
            {
                if (!isStageClear)
                {
                    Duck();
                }
            }
            // && binds tighter than ||, so ducking is cancelled either when every duck input is
            // neutral or whenever the body is airborne, whatever is held.
            if (!(Input.GetKey(InputControllerScript.DuckKeyCode)) && Input.GetAxis("Y axis") == 0 && Input.GetAxis("Xbox + Y") >= 0 || !isOnGround)
            {
                CancelDuck();
            }

            // RightMove runs before LeftMove, so when both flags are set, LeftMove's velocity and
            // facing are the ones left in place.
            RightMove();
            LeftMove();
            IsMoveCheck();
            // In normal mode the rays are only cast when falling or nearly still (y velocity at
            // most 0.1) or in the Idle or Run state. Right after takeoff the isOnGround = false
            // set by the jump therefore stands, and the rays do not re-ground the body while it
            // still overlaps the floor.
            if (!isUseSpLayerStep)
            {
                if (rigidbody2D.velocity.y <= 0.1f || animStateInfo.IsName("Idle") || animStateInfo.IsName("Run"))
                {
                    IsGroundCheck();
                }
            }
            else if (isUseSpLayerStep)
            {
                IsGroundCheck();
                useSpLayerStepJumpCDTime -= 1 * Time.deltaTime;
                // Layer masks by bit: while JumpUp plays, only layer 8 counts as ground; otherwise
                // layers 8 and 23 both do (1 << 8 | 1 << 23), so layer 23 colliders are not
                // reported as ground on the way up.
                if (animStateInfo.IsName("JumpUp"))
                {
                    groundLayer = 1 << 8;
                }
                else if (!animStateInfo.IsName("JumpUp"))
                {
                    groundLayer = 1 << 8 | 1 << 23;
                }

            }

            if (isAnimatorAutoMode)
            {
                NellAnimation();
            }
            NellAttackAreaCheck();
            DuckPlayerHurtZoneCheck();
            // Landing restores the single jump: jumpCount is set back to 1 on every grounded
            // frame.
            if (isOnGround)
            {
                isCanJump = true;
                jumpCount = 1;
            }
            // Runs after both move methods, so with no push flag set the horizontal speed they
            // left is zeroed in the same frame.
            CancelMove();
            CubeBrokerCheck();
            ThrowAppleAnimCheck();
            ThrowPanAnimCheck();
            // Runs after CancelMove, so the passive offset still moves a character that is
            // standing still.
            PassiveMove();
            SpLayerStepCheck();
            ShootAttackCheck();
            HightJumpBang();
            DogeJumpLeo();
        }
    }

    /// <summary>
    /// Constraints are replaced as a whole, not combined: with a move button held only rotation is
    /// frozen; without one, X position is frozen too, so the body can only move vertically.
    /// </summary>
    void SpLayerStepCheck()
    {
        if (isUseSpLayerStep)
        {
            if (isLeftButtonPush || isRightButtonPush)
            {
                rigidbody2D.constraints = RigidbodyConstraints2D.FreezeRotation;
            }
            else if (!isLeftButtonPush && !isRightButtonPush)
            {
                rigidbody2D.constraints = RigidbodyConstraints2D.FreezeRotation | RigidbodyConstraints2D.FreezePositionX;
            }
        }
    }

    void ManuallyNellAnimation_()
    {
        
    }

    /// <summary>
    /// Re-applied every frame while the flag is set, so control stays locked and the fat visuals
    /// stay shown even if other code tries to reopen them.
    /// </summary>
    void FatCheck()
    {
        if (isFat)
        {
            anim.gameObject.SetActive(false);
            fatAnim.SetActive(true);
            isCanCtrlJumpSys = false;
            isCanCtrlMoveSys = false;
            groundBroken.SetActive(true);
            // The flags are cleared here directly because, with the move system locked,
            // MoveButtonStayCheck no longer clears them.
            isLeftButtonPush = false;
            isRightButtonPush = false;
        }
    }

    /// <summary>
    /// Reacts once per hit: lifeCheck.isHurt is raised by the health component, and the local
    /// isHurt blocks repeats until CancelHurt runs 3 s later.
    /// </summary>
    void PlayerHurtCheck()
    {
        if (lifeCheck.isHurt && !isHurt && isLife)
        {
            // Special knockback: auto animation stops and Defeat plays on every layer. The body is
            // thrown away from the way it faces: localScale.x < 0 (set by RightMove) gives
            // velocity (-10, 10), and > 0 gives (10, 10). All control comes back 0.25 s later in
            // HurtSPRecover.
            if (isHurtSP && !isHurtFly)
            {
                attackZone[0].SetActive(false);
                isHurtFly = true;
                isAnimatorAutoMode = false;
                isThrow = false;
                if (transform.localScale.x < 0)
                {
                    rigidbody2D.velocity = new Vector2(-10, 10);
                }
                else if (transform.localScale.x > 0)
                {
                    rigidbody2D.velocity = new Vector2(10, 10);
                }
                Invoke("HurtSPRecover", 0.25f);
                anim.Play("Defeat");
                nellNude.Play("Defeat");
                nellClotherAnimator.Play("Defeat");
                nellFaceAnimator.Play("Defeat");
                nellHatAnimator.Play("Defeat");
                nellPendantsAnimator.Play("Defeat");
                nellFaceOrnamentAnimator.Play("Defeat");
                nellCapeAnimator.Play("Defeat");
                nellCapeAhadAnimator.Play("Defeat");
                nellTrousersAnimator.Play("Defeat");
                nellShoesAnimator.Play("Defeat");
                nellTailAnimator.Play("Defeat");
                isLeftButtonPush = false;
                isRightButtonPush = false;
                isCanCtrlMoveSys = false;
                isCanCtrlJumpSys = false;
            }
            isHurt = true;
            // The hurt sound is skipped once hp has gone below zero.
            if (lifeCheck.hp >= 0)
            {
                hurtAudioEffect.Play();
            }
            Invoke("CancelHurt", 3);
        }
        // Blink while hurt: the timer wraps every 0.1 s, and the sprite's local z switches between
        // 0 (first half of each cycle) and -800 (last 0.05 s).
        if (isHurt)
        {
            hurtFlashTime -= Time.deltaTime;
            if (hurtFlashTime <= 0)
            {
                hurtFlashTime = 0.1f;
            }
            if (hurtFlashTime <= 0.05f && hurtFlashTime > 0)
            {
                anim.transform.localPosition = new Vector3(0, anim.transform.localPosition.y, -800);
            }
            if (hurtFlashTime > 0.05f)
            {
                anim.transform.localPosition = new Vector3(0, anim.transform.localPosition.y, 0);
            }
        }
    }

    /// <summary>
    /// Runs only through the Invoke in PlayerHurtCheck, 0.25 s after a special hit.
    /// </summary>
    void HurtSPRecover()
    {
        isAnimatorAutoMode = true;
        isCanCtrlMoveSys = true;
        isCanCtrlJumpSys = true;
    }

    /// <summary>
    /// Runs through Invoke 3 s after a hit. It clears both the local and the IsLifeCheck hurt flags
    /// so that the next hit can register, and puts the sprite back at z = 0 in case the blink ended
    /// on -800.
    /// </summary>
    void CancelHurt()
    {
        isHurt = false;
        lifeCheck.isHurt = false;
        anim.transform.localPosition = new Vector3(anim.transform.localPosition.x, anim.transform.localPosition.y, 0);
        isHurtFly = false;
    }

    /// <summary>
    /// Adds (right - left) to the horizontal speed on every call. Standing still with
    /// passiveLeftMoveSpeed 1 gives: CancelMove sets x to 0, then this sets it to -1, every frame.
    /// </summary>
    void PassiveMove()
    {
        rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x - passiveLeftMoveSpeed + passiveRightMoveSpeed, rigidbody2D.velocity.y);
    }

    /// <summary>
    /// Drain rate 2.5 per second: a Stay call sets the timer to 0.2, so the push ends about 0.08 s
    /// after the last Stay call. Nothing is drained or changed while the move system is locked.
    /// </summary>
    public void MoveButtonStayCheck()
    {
        if (isCanCtrlMoveSys)
        {
            LeftButtonTime -= 2.5f * Time.deltaTime;
            RightButtonTime -= 2.5f * Time.deltaTime;
            if (LeftButtonTime > 0)
            {
                isLeftButtonPush = true;
            }else
            {
                isLeftButtonPush = false;
            }
            if(RightButtonTime > 0)
            {
                isRightButtonPush = true;
            }
            else
            {
                isRightButtonPush = false;
            }
        }
    }

    /// <summary>
    /// Starts a ground shot: it stops movement and clears both push flags, and isShoot makes
    /// NellAnimation play Shoot. ShootAttackCheck clears the flag when Shoot has played through,
    /// and ThrowPanAnimCheck then gives isCanCtrlMove back.
    /// </summary>
    public void ThunderredFire()
    {
        if (isOnGround && isLife && isCanCtrlMoveSys && !animStateInfo.IsName("Shoot"))
        {
            isCanCtrlMove = false;
            CancelMoveL();
            CancelMoveR();
            isShoot = true;
        }
    }

    /// <summary>
    /// The apple is always spawned 0.5 below the body's centre with an X force of -1000 times
    /// localScale.x (-1000 when the scale is 1), but the throw animation flag is set only when
    /// standing still on the ground and not ducking.
    /// </summary>
    public void ThrowApple()
    {
        if (!isMove && isOnGround && !isDuck)
        {
            isThrow = true;
        }
        Instantiate(itemGameObjects[0], new Vector3(transform.position.x, transform.position.y - 0.5f, 0), Quaternion.identity).GetComponent<Rigidbody2D>().AddForce(new Vector2(-1000 * transform.localScale.x, 0));
        itemButton[0].SetActive(false);
        isGetApple = false;
    }

    /// <summary>
    /// The cheese arcs: its force is -400 times localScale.x sideways plus 200 upward.
    /// </summary>
    public void ThrowCheese()
    {
        if (!isMove && isOnGround && !isDuck)
        {
            isThrow = true;
        }
        Instantiate(itemGameObjects[1], new Vector3(transform.position.x, transform.position.y - 0.5f, 0), Quaternion.identity).GetComponent<Rigidbody2D>().AddForce(new Vector2(-400 * transform.localScale.x, 200));
        itemButton[1].SetActive(false);
        isGetCheese = false;
    }

    /// <summary>
    /// Uses the same spawn point and arcing force as the cheese, with the third item prefab.
    /// </summary>
    public void ThrowUno()
    {
        if (!isMove && isOnGround && !isDuck)
        {
            isThrow = true;
        }
        isGetUno = false;
        Instantiate(itemGameObjects[2], new Vector3(transform.position.x, transform.position.y - 0.5f, 0), Quaternion.identity).GetComponent<Rigidbody2D>().AddForce(new Vector2(-400 * transform.localScale.x, 200));
        itemButton[3].SetActive(false);
    }

    /// <summary>
    /// Ground-only pan swing: it stops movement, shows the pan object playing PanAttack, and sets
    /// isThrow so that the Attack state plays and, after 24% of it, ThrowPanAnimCheck turns on the
    /// hit area.
    /// </summary>
    public void PanAttack()
    {
        if (isOnGround && isLife && isCanCtrlMoveSys && !animStateInfo.IsName("Attack"))
        {
            isCanCtrlMove = false;
            CancelMoveL();
            CancelMoveR();
            panAttackAnim.SetActive(true);
            panAttackAnim.GetComponent<Animator>().Play("PanAttack");
            isThrow = true;
        }
    }

    /// <summary>
    /// Same swing as PanAttack, but it also works in the air; movement is locked only when the
    /// swing starts on the ground.
    /// </summary>
    public void SaberAttack()
    {
        if (isLife && isCanCtrlMoveSys && !animStateInfo.IsName("Attack"))
        {
            if (isOnGround)
            {
                isCanCtrlMove = false;
                CancelMoveL();
                CancelMoveR();
            }        
            panAttackAnim.SetActive(true);
            panAttackAnim.GetComponent<Animator>().Play("PanAttack");
            isThrow = true;
        }
    }

    /// <summary>
    /// Same swing as SaberAttack plus the first weapon sound.
    /// </summary>
    public void BreadAttack()
    {
        if (isLife && isCanCtrlMoveSys && !animStateInfo.IsName("Attack"))
        {
            if (isOnGround)
            {
                isCanCtrlMove = false;
                CancelMoveL();
                CancelMoveR();
            }
            panAttackAnim.SetActive(true);
            panAttackAnim.GetComponent<Animator>().Play("PanAttack");
            isThrow = true;
            weaponSound[0].Play();
        }
    }

    /// <summary>
    /// Spawns the item with no force, then always sets localScale.x to -1, the facing RightMove
    /// uses.
    /// </summary>
    public void GearWheel1_6()
    {
        if (!isMove && isOnGround && !isDuck)
        {
            isThrow = true;
        }
        Instantiate(itemGameObjects[3], new Vector3(transform.position.x, transform.position.y - 0.5f, 0), Quaternion.identity);
        transform.localScale = new Vector3(-1, 1, 1);
        itemButton[3].SetActive(false);
        waveSound.Play();
    }

    /// <summary>
    /// Only the animation flag and the ground movement lock; no object is spawned here.
    /// </summary>
    public void LeoStrapAttack()
    {
        if (isLife && isCanCtrlMoveSys && !animStateInfo.IsName("Attack"))
        {
            if (isOnGround)
            {
                isCanCtrlMove = false;
                CancelMoveL();
                CancelMoveR();
            }
            isThrow = true;
        }
    }

    /// <summary>
    /// On the ground the laser also stops movement and plays Attack; in the air it only spawns the
    /// shot. In both cases isRight is true exactly when localScale.x is positive.
    /// </summary>
    public void LaserAttack()
    {
        if (isOnGround && isLife && isCanCtrlMoveSys && !animStateInfo.IsName("Attack"))
        {
            isCanCtrlMove = false;
            CancelMoveL();
            CancelMoveR();
            isThrow = true;
            GameObject instLaser = Instantiate(laserGroup.laserGroup[0], laserMuzzle.transform.position, Quaternion.identity);
            if(transform.localScale.x > 0)
            {
                instLaser.GetComponent<LittleLaserScript>().isRight = true;
            }
            else
            {
                instLaser.GetComponent<LittleLaserScript>().isRight = false;
            }
        }
        else if(!isOnGround && isLife && isCanCtrlMoveSys && !animStateInfo.IsName("Attack"))
        {
            GameObject instLaser = Instantiate(laserGroup.laserGroup[0], laserMuzzle.transform.position, Quaternion.identity);
            if (transform.localScale.x > 0)
            {
                instLaser.GetComponent<LittleLaserScript>().isRight = true;
            }
            else
            {
                instLaser.GetComponent<LittleLaserScript>().isRight = false;
            }
        }
    }

    /// <summary>
    /// A throw is cancelled by moving, being airborne or ducking, unless the pan is held. Any throw
    /// ends once the Attack state's normalizedTime passes 1, that is, after one full play.
    /// </summary>
    void ThrowAppleAnimCheck()
    {
        if (isMove || !isOnGround || isDuck)
        {
            if (!isGetPan)
            {
                isThrow = false;
            }
            
        }
        if (animStateInfo.normalizedTime > 1 && animStateInfo.IsName("Attack"))
        {
            if (isThrow)
            {
                isThrow = false;
            }            
        }
    }

    /// <summary>
    /// isShoot is cleared once the Shoot state has played through once (normalizedTime above 1).
    /// </summary>
    void ShootAttackCheck()
    {
        if (animStateInfo.normalizedTime > 1 && animStateInfo.IsName("Shoot"))
        {
            if (isShoot)
            {
                isShoot = false;
            }
        }
    }

    /// <summary>
    /// Restores movement and hides the pan swing when airborne with the pan and no air attack
    /// allowed, or when neither a throw nor a shot is active.
    /// </summary>
    void ThrowPanAnimCheck()
    {
        if (isGetPan && !isOnGround && !isCanAirAttack)
        {
            isCanCtrlMove = true;
            panAttackAnim.SetActive(false);
            panAttackAnim.GetComponent<Animator>().Play("PanNormal");
        }
        if (!isThrow && !isShoot)
        {
            isCanCtrlMove = true;
            panAttackAnim.SetActive(false);
            panAttackAnim.GetComponent<Animator>().Play("PanNormal");
        }
        // The hit area turns on only after 24% of the Attack state has played, and an airborne
        // swing gets movement control back at that point.
        if(animStateInfo.normalizedTime > 0.24f && animStateInfo.IsName("Attack") && isThrow)
        {
            panAttackArea.SetActive(true);
            if (!isOnGround)
            {
                isCanCtrlMove = true;
            }
        }
        if (!isThrow)
        {
            panAttackArea.SetActive(false);
        }
    }

    /// <summary>
    /// Reloads the current scene by build index; invoked 3.5 s after death.
    /// </summary>
    void RestartScenes()
    {
        Application.LoadLevel(SceneManager.GetActiveScene().buildIndex);
    }

    /// <summary>
    /// Ducking shrinks the hurt box from height 1 to 0.5 and moves its centre down by 0.35. During
    /// the Attack state the full box is kept even while ducking.
    /// </summary>
    void DuckPlayerHurtZoneCheck()
    {
        if (isDuck && !animStateInfo.IsName("Attack"))
        {
            hurtArea.size = new Vector2(0.95f, 0.5f);
            hurtArea.offset = new Vector2(0f, -0.35f);
        }
        else if (!isDuck || animStateInfo.IsName("Attack"))
        {
            hurtArea.size = new Vector2(0.95f, 1f);
            hurtArea.offset = new Vector2(0f, 0);
        }
    }

    /// <summary>
    /// Runs the death sequence once, on the frame lifeCheck reports death. All colliders are turned
    /// off, the body gets an upward velocity of 16, and X and rotation are frozen, so it rises and
    /// then falls straight down with nothing to land on.
    /// </summary>
    void NellDeadCheck()
    {
        if (isLife && lifeCheck.isLife == false)
        {
            rigidbody2D.constraints = RigidbodyConstraints2D.FreezeAll;
            isLife = false;
            boxCollider2D.enabled = false;
            // GetComponent gives null when no PolygonCollider2D is attached, and setting enabled
            // on it then throws, so the catch disables the circle collider itself.
            try
            {
                circleCollider2D.GetComponent<PolygonCollider2D>().enabled = false;
            }
            catch
            {
                circleCollider2D.enabled = false;
            }
            boxCollider2D2.enabled = false;
            cubeBroken.enabled = false;
            hurtArea.enabled = false;
            anim.Play("Defeat");
            nellNude.Play("Defeat");
            nellClotherAnimator.Play("Defeat");
            nellFaceAnimator.Play("Defeat");
            nellHatAnimator.Play("Defeat");
            nellPendantsAnimator.Play("Defeat");
            nellFaceOrnamentAnimator.Play("Defeat");
            nellCapeAnimator.Play("Defeat");
            nellCapeAhadAnimator.Play("Defeat");
            nellTrousersAnimator.Play("Defeat");
            nellShoesAnimator.Play("Defeat");
            nellTailAnimator.Play("Defeat");
            isLife = false;
            rigidbody2D.velocity = new Vector2(0, 16f);
            try
            {
                dashWaveEffect.SetActive(false);
            }
            catch
            {}
            try
            {
                groundBroken.SetActive(false);
            }
            catch
            { }
            panAttackAnim.SetActive(false);
            rigidbody2D.constraints = RigidbodyConstraints2D.FreezeRotation | RigidbodyConstraints2D.FreezePositionX;
            try
            {
                missSound.GetComponent<AudioSource>().Play();
            }
            catch
            {
            }
            // The fade starts at 2 s and the scene reloads at 3.5 s; both are called by string
            // name.
            Invoke("fadeIn", 2);
            Invoke("RestartScenes", 3.5f);
        }
        // Runs on every frame after death, so a dash effect that some other code reactivates is
        // hidden again.
        if (isLife == false)
        {
            try
            {
                dashEffectObject.SetActive(false);
            }
            catch
            {}
        }
    }

    /// <summary>
    /// Gravity is 5 when falling and 3 when rising or grounded. In the isUseSpLayerStep mode on the
    /// ground, once spLayerCDTime has run out, it is 6 when still, and when moving it is 2.5 or 6
    /// by travel direction, swapped by isLeftHight. isOnGround still holds last frame's value here,
    /// because IsGroundCheck runs later in Update.
    /// </summary>
    void FixFloat()
    {
        if (rigidbody2D.velocity.y <= 0 && !isOnGround)
        {
            rigidbody2D.gravityScale = 5;
        }
        else if (rigidbody2D.velocity.y > 0 && !isOnGround)
        {
            rigidbody2D.gravityScale = 3;
        }
        else if (isOnGround)
        {
            if (!isUseSpLayerStep)
            {
                rigidbody2D.gravityScale = 3;
            }
            else if (isUseSpLayerStep && spLayerCDTime <= 0)
            {
                if (!isMove)
                {
                    rigidbody2D.gravityScale = 6;
                }
                else if (!isLeftHight)
                {
                    if (rigidbody2D.velocity.x < 0)
                    {
                        rigidbody2D.gravityScale = 2.5f;
                    }
                    if (rigidbody2D.velocity.x > 0)
                    {
                        rigidbody2D.gravityScale = 6;
                    }
                }
                else if (isLeftHight)
                {
                    if (rigidbody2D.velocity.x < 0)
                    {
                        rigidbody2D.gravityScale = 6;
                    }
                    if (rigidbody2D.velocity.x > 0)
                    {
                        rigidbody2D.gravityScale = 2.5f;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Called only through the Invoke in NellDeadCheck.
    /// </summary>
    void fadeIn()
    {
        fadeInOutScript.FadeIn2();
    }
    /// <summary>
    /// On the ground only zone 1 is active. In the air zone 1 is off and zone 0 turns on once
    /// upward speed drops below 0.5; zone 0 is not turned off again until landing, or until the
    /// special hurt path turns it off.
    /// </summary>
    void NellAttackAreaCheck()
    {
        if (isOnGround)
        {
            attackZone[0].SetActive(false);
            attackZone[1].SetActive(true);
        }
        else if (!isOnGround)
        {
            if (rigidbody2D.velocity.y < 0.5f)
            {
                attackZone[0].SetActive(true);
            }
            attackZone[1].SetActive(false);
        }
    }

    /// <summary>
    /// Active only while the body moves upward.
    /// </summary>
    void CubeBrokerCheck()
    {
        if (rigidbody2D.velocity.y > 0)
        {
            cubeBroker.SetActive(true);
        }
        else
        {
            cubeBroker.SetActive(false);
        }
    }

    void isJumpCheck()
    {
       
    }

    /// <summary>
    /// Entry point for duck input. Movement, move system, life and stage state must all allow it,
    /// and Ducking adds the ground check.
    /// </summary>
    public void Duck()
    {
        if (!isStageClear && isLife && isCanCtrlMove && isCanCtrlMoveSys)
        {
            Ducking();
        }
    }

    /// <summary>
    /// Called on every frame the input is held; it sets isDuck and plays Duck on all twelve
    /// Animators.
    /// </summary>
    public void Ducking()
    {
        if (isOnGround)
        {
            isDuck = true;
            anim.Play("Duck");
            nellNude.Play("Duck");
            nellClotherAnimator.Play("Duck");
            nellFaceAnimator.Play("Duck");
            nellHatAnimator.Play("Duck");
            nellPendantsAnimator.Play("Duck");
            nellFaceOrnamentAnimator.Play("Duck");
            nellCapeAnimator.Play("Duck");
            nellCapeAhadAnimator.Play("Duck");
            nellTrousersAnimator.Play("Duck");
            nellShoesAnimator.Play("Duck");
            nellTailAnimator.Play("Duck");
        }
    }

    public void CancelDuck()
    {
        isDuck = false;
    }

    /// <summary>
    /// Ground test with three rays starting 1.4 below the centre: a middle ray 0.15 long, and rays
    /// at ±0.475 that are 0.15 long normally or 0.5 in either special mode. A hit from any one ray
    /// counts as ground. The DrawRay calls only draw lines in the editor.
    /// </summary>
    void IsGroundCheck()
    {
        Vector2 xStart = new Vector2(transform.position.x - 0.4f, transform.position.y + 1.4f);
        Vector2 xDirection = Vector2.up * 0.1f;
        Debug.DrawRay(xStart, xDirection, Color.red);

        float horizontalDistance;
        float verticalDistance;

        if (!isUseSpLayer && !isUseSpLayerStep)
        {
            horizontalDistance = 0.15f;
            verticalDistance = 0.15f;
        }
        else
        {
            if (transform.localScale.x < 0)
            {
                horizontalDistance = 0.5f;
                verticalDistance = 0.5f;
            }
            else
            {
                horizontalDistance = 0.5f;
                verticalDistance = 0.5f;
            }

        }

        Vector2 posoOffOne = new Vector2(transform.position.x, transform.position.y - 1.4f);
        Vector2 direction_ = Vector2.down * 0.15f;
        float distance_ = 0.15f;
        Debug.DrawRay(posoOffOne, direction_, Color.red);
        RaycastHit2D hit = Physics2D.Raycast(posoOffOne, direction_, distance_, groundLayer);

        Vector2 posoOffOneLeft = new Vector2(transform.position.x - 0.475f, transform.position.y - 1.4f);
        Vector2 direction = Vector2.down * horizontalDistance;
        float distance = horizontalDistance;
        Debug.DrawRay(posoOffOneLeft, direction, Color.red);
        RaycastHit2D hitLeft = Physics2D.Raycast(posoOffOneLeft, direction, distance, groundLayer);

        Vector2 posoOffOneRight = new Vector2(transform.position.x + 0.475f, transform.position.y - 1.4f);
        Vector2 direction_Right = Vector2.down * verticalDistance;
        float distance_Right = verticalDistance;
        Debug.DrawRay(posoOffOneRight, direction_Right, Color.red);
        RaycastHit2D hitRight = Physics2D.Raycast(posoOffOneRight, direction_Right, distance_Right, groundLayer);



        if (hit.collider == null && hitLeft.collider == null && hitRight.collider == null)
        {
            isOnGround = false;
            graceTimer -= 1 * Time.deltaTime;
        }
        else if (hit.collider != null || hitLeft.collider != null || hitRight.collider != null)
        {
            graceTimer = 0.041f;
            // Landing during a throw ends the throw, except for characterNumber 3, which keeps the
            // throw and instead clears both push flags.
            if (!isOnGround && isThrow)
            {
                if (characterNumber != 3)
                {
                    isThrow = false;
                }else if(characterNumber == 3)
                {
                    isLeftButtonPush = false;
                    isRightButtonPush = false;
                }
            }
            isOnGround = true;
            // RaycastHit2D.distance is 0 both for a miss and for a ray that starts inside a
            // collider. isLeftHight is therefore set when only the left ray reads 0 and cleared
            // when only the right one does, and it is left unchanged otherwise.
            if (hitLeft.distance == 0 && hitRight.distance != 0)
            {
                isLeftHight = true;
            }
            else if (hitLeft.distance != 0 && hitRight.distance == 0)
            {
                isLeftHight = false;
            }
        }
    }

    /// <summary>
    /// Airborne priority: throw plays Attack, rising faster than 1 plays JumpUp, and the closed
    /// window or falling plays JumpDown. In normal mode, vertical speeds between -1 and 1 request
    /// no state, so the last one keeps playing.
    /// </summary>
    void NellAnimation()
    {
        if (!isOnGround)
        {
            if (isThrow)
            {
                anim.Play("Attack");
                nellNude.Play("Attack");
                nellClotherAnimator.Play("Attack");
                nellFaceAnimator.Play("Attack");
                nellHatAnimator.Play("Attack");
                nellPendantsAnimator.Play("Attack");
                nellFaceOrnamentAnimator.Play("Attack");
                nellCapeAnimator.Play("Attack");
                nellCapeAhadAnimator.Play("Attack");
                nellTrousersAnimator.Play("Attack");
                nellShoesAnimator.Play("Attack");
                nellTailAnimator.Play("Attack");
            }
            else if (rigidbody2D.velocity.y > 1 && !isUseSpLayerStep ||
                rigidbody2D.velocity.y > 1 && isUseSpLayerStep && useSpLayerStepJumpCDTime > 0)
            {
                anim.Play("JumpUp");
                nellNude.Play("JumpUp");
                nellClotherAnimator.Play("JumpUp");
                nellFaceAnimator.Play("JumpUp");
                nellHatAnimator.Play("JumpUp");
                nellPendantsAnimator.Play("JumpUp");
                nellFaceOrnamentAnimator.Play("JumpUp");
                nellCapeAnimator.Play("JumpUp");
                nellCapeAhadAnimator.Play("JumpUp");
                nellTrousersAnimator.Play("JumpUp");
                nellShoesAnimator.Play("JumpUp");
                nellTailAnimator.Play("JumpUp");
            }
            else if (isUseSpLayerStep && useSpLayerStepJumpCDTime <= 0 && animStateInfo.IsName("JumpUp"))
            {
                anim.Play("JumpDown");
                nellNude.Play("JumpDown");
                nellClotherAnimator.Play("JumpDown");
                nellFaceAnimator.Play("JumpDown");
                nellHatAnimator.Play("JumpDown");
                nellPendantsAnimator.Play("JumpDown");
                nellFaceOrnamentAnimator.Play("JumpDown");
                nellCapeAnimator.Play("JumpDown");
                nellCapeAhadAnimator.Play("JumpDown");
                nellTrousersAnimator.Play("JumpDown");
                nellShoesAnimator.Play("JumpDown");
                nellTailAnimator.Play("JumpDown");
            }
            else if (rigidbody2D.velocity.y < -1 && !isUseSpLayerStep || rigidbody2D.velocity.y < 3 && isUseSpLayerStep)
            {
                anim.Play("JumpDown");
                nellNude.Play("JumpDown");
                nellClotherAnimator.Play("JumpDown");
                nellFaceAnimator.Play("JumpDown");
                nellHatAnimator.Play("JumpDown");
                nellPendantsAnimator.Play("JumpDown");
                nellFaceOrnamentAnimator.Play("JumpDown");
                nellCapeAnimator.Play("JumpDown");
                nellCapeAhadAnimator.Play("JumpDown");
                nellTrousersAnimator.Play("JumpDown");
                nellShoesAnimator.Play("JumpDown");
                nellTailAnimator.Play("JumpDown");
            }
        }
        if (isOnGround)
        {
            if (isMove && !isDuck)
            {
                // Walking plays Move below 2 units per second, but only outside both special
                // modes; from 2 upward it plays Run. For characterNumber 3, a throw blocks both so
                // that Attack is not replaced.
                if ((Mathf.Abs(rigidbody2D.velocity.x) < 2 && !isUseSpLayer && !isUseSpLayerStep) && (!isThrow || characterNumber != 3))
                {
                    anim.Play("Move");
                    nellNude.Play("Move");
                    nellClotherAnimator.Play("Move");
                    nellFaceAnimator.Play("Move");
                    nellHatAnimator.Play("Move");
                    nellPendantsAnimator.Play("Move");
                    nellFaceOrnamentAnimator.Play("Move");
                    nellCapeAnimator.Play("Move");
                    nellCapeAhadAnimator.Play("Move");
                    nellTrousersAnimator.Play("Move");
                    nellShoesAnimator.Play("Move");
                    nellTailAnimator.Play("Move");
                }
                if (Mathf.Abs(rigidbody2D.velocity.x) >= 2 && (!isThrow || characterNumber != 3))
                {
                    anim.Play("Run");
                    nellNude.Play("Run");
                    nellClotherAnimator.Play("Run");
                    nellFaceAnimator.Play("Run");
                    nellHatAnimator.Play("Run");
                    nellPendantsAnimator.Play("Run");
                    nellFaceOrnamentAnimator.Play("Run");
                    nellCapeAnimator.Play("Run");
                    nellCapeAhadAnimator.Play("Run");
                    nellTrousersAnimator.Play("Run");
                    nellShoesAnimator.Play("Run");
                    nellTailAnimator.Play("Run");
                }
            }
            // Grounded states are requested in this order: Idle, then Attack, Shoot and Pose. A
            // later request replaces an earlier one in the same frame, so Pose wins over Shoot,
            // and Shoot over Attack.
            if (!isMove && !isDuck && !isPose && !isThrow && !isShoot)
            {
                anim.Play("Idle");
                nellNude.Play("Idle");
                nellClotherAnimator.Play("Idle");
                nellFaceAnimator.Play("Idle");
                nellHatAnimator.Play("Idle");
                nellPendantsAnimator.Play("Idle");
                nellFaceOrnamentAnimator.Play("Idle");
                nellCapeAnimator.Play("Idle");
                nellCapeAhadAnimator.Play("Idle");
                nellTrousersAnimator.Play("Idle");
                nellShoesAnimator.Play("Idle");
                nellTailAnimator.Play("Idle");
            }
            if (isThrow)
            {
                anim.Play("Attack");
                nellNude.Play("Attack");
                nellClotherAnimator.Play("Attack");
                nellFaceAnimator.Play("Attack");
                nellHatAnimator.Play("Attack");
                nellPendantsAnimator.Play("Attack");
                nellFaceOrnamentAnimator.Play("Attack");
                nellCapeAnimator.Play("Attack");
                nellCapeAhadAnimator.Play("Attack");
                nellTrousersAnimator.Play("Attack");
                nellShoesAnimator.Play("Attack");
                nellTailAnimator.Play("Attack");
            }
            if (isShoot)
            {
                anim.Play("Shoot");
                nellNude.Play("Shoot");
                nellClotherAnimator.Play("Shoot");
                nellFaceAnimator.Play("Shoot");
                nellHatAnimator.Play("Shoot");
                nellPendantsAnimator.Play("Shoot");
                nellFaceOrnamentAnimator.Play("Shoot");
                nellCapeAnimator.Play("Shoot");
                nellCapeAhadAnimator.Play("Shoot");
                nellTrousersAnimator.Play("Shoot");
                nellShoesAnimator.Play("Shoot");
                nellTailAnimator.Play("Shoot");
            }
            if (isPose)
            {
                anim.Play("Pose");
                nellNude.Play("Pose");
                nellClotherAnimator.Play("Pose");
                nellFaceAnimator.Play("Pose");
                nellHatAnimator.Play("Pose");
                nellPendantsAnimator.Play("Pose");
                nellFaceOrnamentAnimator.Play("Pose");
                nellCapeAnimator.Play("Pose");
                nellCapeAhadAnimator.Play("Pose");
                nellTrousersAnimator.Play("Pose");
                nellShoesAnimator.Play("Pose");
                nellTailAnimator.Play("Pose");
            }
        }
    }

    /// <summary>
    /// Moving means speed past 0.1 beyond the passive push, in the direction the scale marks as
    /// facing: with passiveRightMoveSpeed 1 and scale -1, x must exceed 1.1. Stopping or leaving
    /// the ground also ends any speed boost.
    /// </summary>
    void IsMoveCheck()
    {
        if ((rigidbody2D.velocity.x > 0.1f + passiveRightMoveSpeed && transform.localScale.x < 0 ||
            rigidbody2D.velocity.x < -0.1f - passiveLeftMoveSpeed && transform.localScale.x > 0) && !isDuck)
        {
            isMove = true;
        }
        else
        {
            isMove = false;
            CancelMoveSpeedUp();
        }
        if (!isOnGround)
        {
            CancelMoveSpeedUp();
        }
    }

    /// <summary>
    /// For characterNumber 3, a throw on the ground keeps the flag off, so a throw cannot be walked
    /// out of.
    /// </summary>
    public void LeftMoveButtonPush()
    {
        if (!isStageClear && isCanCtrlMove && isCanCtrlMoveSys)
        {
            if (characterNumber == 3 && isThrow && isOnGround)
            {
                isLeftButtonPush = false;
            }
            else
            {
                isLeftButtonPush = true;
            }
        }
    }

    /// <summary>
    /// Meant to be called repeatedly while an on-screen button is held; each call refills the 0.2
    /// hold timer, and a blocked state empties it at once.
    /// </summary>
    public void LeftMoveButtonStay()
    {
        if(isCanCtrlMove && !isStageClear && isCanCtrlMoveSys)
        {
            LeftButtonTime = 0.2f;
        }
        else
        {
            LeftButtonTime = 0f;
        }
    }

    public void RightMoveButtonStay()
    {
        if (isCanCtrlMove && !isStageClear && isCanCtrlMoveSys)
        {
            RightButtonTime = 0.2f;
        }
        else
        {
            RightButtonTime = 0f;
        }
    }

    public void RightMoveButtonPush()
    {
        if (!isStageClear && isCanCtrlMove && isCanCtrlMoveSys)
        {
            if (characterNumber == 3 && isThrow && isOnGround)
            {
                isRightButtonPush = false;
            }
            else
            {
                isRightButtonPush = true;
            }
        }
    }

    /// <summary>
    /// Puts the speed multiplier and all twelve Animator speeds back to 1. It is invoked 0.3 s
    /// after a boost and also called every frame from IsMoveCheck when not moving or airborne. The
    /// dash effect is hidden only for characterNumber 1, and the catch covers a missing effect
    /// object.
    /// </summary>
    void CancelMoveSpeedUp()
    {
        nellSpeedUpForce = 1;
        anim.speed = 1;
        nellNude.speed = 1;
        nellClotherAnimator.speed = 1;
        nellFaceAnimator.speed = 1;
        nellHatAnimator.speed = 1;
        nellPendantsAnimator.speed = 1;
        nellFaceOrnamentAnimator.speed = 1;
        nellCapeAnimator.speed = 1;
        nellCapeAhadAnimator.speed = 1;
        nellTrousersAnimator.speed = 1;
        nellShoesAnimator.speed = 1;
        nellTailAnimator.speed = 1;
        try
        {
            if(characterNumber == 1)
            {
                dashWaveEffect.SetActive(false);
            }
        }
        catch
        { }
    }

    /// <summary>
    /// Invoked 0.3 s after a dodge to hand movement back.
    /// </summary>
    void CancelDogeJumoLeoMove()
    {
        isCanCtrlMoveSys = true;
        isDogeing = false;
    }

    void LeoDogeChargingDone()
    {
        isDogeChargingDone = true;
    }

    /// <summary>
    /// characterNumber 3 dodge. Velocity is zeroed, then a force of 300 is added upward and 300
    /// sideways, opposite to the direction RightMove or LeftMove last faced (scale &lt; 0 gives
    /// -300). Control is locked for 0.3 s, and the next dodge needs the charge to be ready again.
    /// </summary>
    public void DogeJumpLeo()
    {
        if (characterNumber == 3)
        {
            if (Input.GetKeyDown(KeyCode.Space) && isCanCtrlDashSys && isDogeChargingDone)
            {
                // Clearing ground here makes the rest of this frame and the next animation pass
                // treat the body as airborne.
                isOnGround = false;
                isDoge = true;
                isCanCtrlMoveSys = false;
                isLeftButtonPush = false;
                isRightButtonPush = false;
                isDogeChargingDone = false;
                isDogeing = true;
                // Every grounded frame below schedules another recharge Invoke, so several can be
                // pending; cancelling them here stops an old one from recharging right after this
                // dodge.
                CancelInvoke("LeoDogeChargingDone");
                Invoke("CancelDogeJumoLeoMove", 0.3f);
                if (transform.localScale.x < 0)
                {
                    rigidbody2D.velocity = new Vector2(0, 0);
                    rigidbody2D.AddForce(new Vector2(-300f, 300));
                }
                else if (transform.localScale.x > 0)
                {
                    rigidbody2D.velocity = new Vector2(0, 0);
                    rigidbody2D.AddForce(new Vector2(300f, 300));
                }
                graceTimer = 0f;
                if (isGetPan)
                {
                    isThrow = false;
                }
            }
            // The recharge lands 0.25 s after the first grounded frame once the 0.3 s dodge lock
            // has ended.
            if (isOnGround && !isDogeing)
            {
                Invoke("LeoDogeChargingDone", 0.25f);
                isDoge = false;
            }
        }
    }

    /// <summary>
    /// characterNumber 2 high jump from the ground: it sets upward speed to 24, plays the dash
    /// sound and shows the wave effect, and cancels a pan swing.
    /// </summary>
    public void HightJumpBang()
    {
        if (characterNumber == 2)
        {
            if (Input.GetKeyDown(KeyCode.Space) && isCanCtrlDashSys && isOnGround)
            {
                isOnGround = false;
                rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, 2);
                rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, 24f);
                dashEffectSound.Play();
                dashWaveEffect.SetActive(true);
                isHightJump = true;
                Invoke("CancelHightJumpS", 0.1f);
                graceTimer = 0f;
                if (isGetPan)
                {
                    isThrow = false;
                    panAttackAnim.SetActive(false);
                    panAttackAnim.GetComponent<Animator>().Play("PanNormal");
                }
            }
            // isHightJump stays true for 0.1 s so that the wave effect is not hidden on a frame
            // where the body still reads as grounded right after takeoff.
            if (isOnGround && !isHightJump)
            {
                dashWaveEffect.SetActive(false);
            }
        }
    }

    void CancelHightJumpS()
    {
        isHightJump = false;
    }

    /// <summary>
    /// Left walk: a speed slower than 2.5 snaps to -2.5 at once, then a force of -420 × deltaTime
    /// is added until -6 (about -6.7 per frame at 60 fps). Past -6 the speed is set to -6 ×
    /// moveSpeedForce × nellSpeedUpForce. In a room the first two steps are skipped, so speed is
    /// set straight to that cap. Facing becomes scale (1, 1, 1).
    /// </summary>
    public void LeftMove()
    {
        if (isLeftButtonPush && !isDuck)
        {
            #region 乙女心跑動加速
            // characterNumber 1 boost: the multiplier goes to 2 for 0.3 s, so the speed becomes
            // -12, and all Animators run at double speed. Cancelling the pending reset first means
            // a boost started again restarts the full 0.3 s.
            if (characterNumber == 1 && Input.GetKeyDown(KeyCode.Space) && isCanCtrlDashSys && isOnGround)
            {
                CancelInvoke("CancelMoveSpeedUp");
                nellSpeedUpForce = 2f;
                Invoke("CancelMoveSpeedUp", 0.3f);
                rigidbody2D.velocity = new Vector2(-6 * nellSpeedUpForce, rigidbody2D.velocity.y);
                anim.speed = 2f;
                nellNude.speed = 2f;
                nellClotherAnimator.speed = 2f;
                nellFaceAnimator.speed = 2f;
                nellHatAnimator.speed = 2f;
                nellPendantsAnimator.speed = 2f;
                nellFaceOrnamentAnimator.speed = 2f;
                nellCapeAnimator.speed = 2f;
                nellCapeAhadAnimator.speed = 2f;
                nellTrousersAnimator.speed = 2f;
                nellShoesAnimator.speed = 2f;
                nellTailAnimator.speed = 2f;
                dashEffectSound.Play();
                dashWaveEffect.SetActive(true);
            }
            #endregion

            if (rigidbody2D.velocity.x > -2.5f && !isInRoom)
            {
                
                rigidbody2D.velocity = new Vector2(-2.5f, rigidbody2D.velocity.y);
            }
            if (rigidbody2D.velocity.x > -6 && !isInRoom)
            {
                rigidbody2D.AddForce(new Vector2(-420f * Time.deltaTime, 0));
            }
            else
            {
                rigidbody2D.velocity = new Vector2(-6 * moveSpeedForce * nellSpeedUpForce, rigidbody2D.velocity.y);
            }
            transform.localScale = new Vector3(1, 1, 1);
        }
        // Ducking with a direction held only turns the character and stops sideways motion; a
        // dodge in progress keeps its speed.
        if(isLeftButtonPush && isDuck && !isDoge)
        {
            rigidbody2D.velocity = new Vector2(0, rigidbody2D.velocity.y);
            transform.localScale = new Vector3(1, 1, 1);
        }
    }

    /// <summary>
    /// Does nothing while the move system is locked, so the flags that the lock code set stay as
    /// they are.
    /// </summary>
    public void CancelMoveL()
    {
        if (isCanCtrlMoveSys)
        {
            LeftButtonTime = 0f;
            isLeftButtonPush = false;
        }
    }

    /// <summary>
    /// Mirror of LeftMove: it snaps to 2.5, accelerates up to 6, caps at 6 × moveSpeedForce ×
    /// nellSpeedUpForce, and sets facing to scale (-1, 1, 1).
    /// </summary>
    public void RightMove()
    {
        if (isRightButtonPush && !isDuck)
        {
            #region 乙女心跑動加速
            // Same characterNumber 1 boost as in LeftMove, giving a speed of 12.
            if (characterNumber == 1 && Input.GetKeyDown(KeyCode.Space) && isCanCtrlDashSys && isOnGround)
            {
                CancelInvoke("CancelMoveSpeedUp");
                nellSpeedUpForce = 2f;
                Invoke("CancelMoveSpeedUp", 0.3f);
                rigidbody2D.velocity = new Vector2(6 * nellSpeedUpForce, rigidbody2D.velocity.y);
                anim.speed = 2f;
                nellNude.speed = 2f;
                nellClotherAnimator.speed = 2f;
                nellFaceAnimator.speed = 2f;
                nellHatAnimator.speed = 2f;
                nellPendantsAnimator.speed = 2f;
                nellFaceOrnamentAnimator.speed = 2f;
                nellCapeAnimator.speed = 2f;
                nellCapeAhadAnimator.speed = 2f;
                nellTrousersAnimator.speed = 2f;
                nellShoesAnimator.speed = 2f;
                nellTailAnimator.speed = 2f;
                dashEffectSound.Play();
                dashWaveEffect.SetActive(true);
            }
            #endregion

            if (rigidbody2D.velocity.x < 2.5f && !isInRoom)
            {
                rigidbody2D.velocity = new Vector2(2.5f, rigidbody2D.velocity.y);
            }
            if (rigidbody2D.velocity.x < 6 && !isInRoom)
            {
                rigidbody2D.AddForce(new Vector2(420f * Time.deltaTime, 0));
            }
            else
            {
                rigidbody2D.velocity = new Vector2(6 * moveSpeedForce * nellSpeedUpForce, rigidbody2D.velocity.y);
            }
            transform.localScale = new Vector3(-1, 1, 1);
        }
        // Ducking with right held only turns the character and stops sideways motion, unless a
        // dodge is in progress.
        if (isRightButtonPush && isDuck && !isDoge)
        {
            rigidbody2D.velocity = new Vector2(0, rigidbody2D.velocity.y);
            transform.localScale = new Vector3(-1, 1, 1);
        }
    }

    /// <summary>
    /// Does nothing while the move system is locked.
    /// </summary>
    public void CancelMoveR()
    {
        if (isCanCtrlMoveSys)
        {
            RightButtonTime = 0f;
            isRightButtonPush = false;
        }
    }

    /// <summary>
    /// With no move flag set, horizontal speed stops at once. Dodges keep their speed, and special
    /// knockback keeps its speed until HurtSPRecover turns auto animation back on 0.25 s later.
    /// </summary>
    void CancelMove()
    {
        if (!isLeftButtonPush && !isRightButtonPush && !isStageClear)
        {
            if (!isDoge)
            {
                if (!isHurtSP || (isHurtSP && isAnimatorAutoMode))
                {
                    rigidbody2D.velocity = new Vector2(0, rigidbody2D.velocity.y);
                }
            }
        }
    }

    /// <summary>
    /// Entry point for jump input; the stage, life and jump-system gates are checked before
    /// Jumping.
    /// </summary>
    public void Jump()
    {
        if (!isStageClear && isLife && isCanCtrlJumpSys)
        {
            Jumping();
        }
    }

    /// <summary>
    /// Only a first jump from the ground works. It sets upward speed straight to jumpHight,
    /// restarts the spLayer cooldown, spawns the jump sound object at the origin and cancels any
    /// pan swing.
    /// </summary>
    public void Jumping()
    {
        if (jumpCount == 1 && isOnGround)
        {
            isOnGround = false;
            spLayerCDTime = spLayerCDTimeMax;
            rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, jumpHight);
            Instantiate(jumpSound, new Vector3(0, 0, 0), Quaternion.identity);
            graceTimer = 0f;
            if (isGetPan)
            {
                isThrow = false;
                panAttackAnim.SetActive(false);
                panAttackAnim.GetComponent<Animator>().Play("PanNormal");
            }
        }
    }

    /// <summary>
    /// When called below jumpForce upward speed with a jump still available, cuts the vertical
    /// speed to 30%; rising at 5 with jumpForce 10 leaves 1.5.
    /// </summary>
    public void FirstJumpPush()
    {
        if (rigidbody2D.velocity.y < jumpForce && jumpCount > 0 && isCanJump)
        {
            rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, rigidbody2D.velocity.y * 0.3f);
        }
    }

    /// <summary>
    /// Cuts a rising jump to 30% (unless jumping is locked) and always raises jumpCount, which
    /// blocks Jumping until landing resets it to 1.
    /// </summary>
    public void JumpCountCheck()
    {
        if (rigidbody2D.velocity.y > 0 && isCanCtrlJumpSys)
        {
            rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, rigidbody2D.velocity.y * 0.3f);
        }
        jumpCount += 1;
    }

    /// <summary>
    /// Matches the float cube by object name, with or without the "(Clone)" suffix, and sets upward
    /// speed to 28 whatever the current vertical speed.
    /// </summary>
    public void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.name == "floatCubeEffect" || collision.gameObject.name == "floatCubeEffect(Clone)")
        {
            rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, 28);
            isOnGround = false;
        }
    }

    /// <summary>
    /// Plays the named state on all twelve Animators; an unrecognised code does nothing. Unless
    /// isAnimatorAutoMode is false, NellAnimation may replace it on the next Update.
    /// </summary>
    public void AnimatorMove(string actionCode)
    {
        if(actionCode == "Move")
        {
            anim.Play("Move");
            nellNude.Play("Move");
            nellClotherAnimator.Play("Move");
            nellFaceAnimator.Play("Move");
            nellHatAnimator.Play("Move");
            nellPendantsAnimator.Play("Move");
            nellFaceOrnamentAnimator.Play("Move");
            nellCapeAnimator.Play("Move");
            nellCapeAhadAnimator.Play("Move");
            nellTrousersAnimator.Play("Move");
            nellShoesAnimator.Play("Move");
            nellTailAnimator.Play("Move");
        }
        else if (actionCode == "Run")
        {
            anim.Play("Run");
            nellNude.Play("Run");
            nellClotherAnimator.Play("Run");
            nellFaceAnimator.Play("Run");
            nellHatAnimator.Play("Run");
            nellPendantsAnimator.Play("Run");
            nellFaceOrnamentAnimator.Play("Run");
            nellCapeAnimator.Play("Run");
            nellCapeAhadAnimator.Play("Run");
            nellTrousersAnimator.Play("Run");
            nellShoesAnimator.Play("Run");
            nellTailAnimator.Play("Run");
        }
        else if (actionCode == "Idle")
        {
            anim.Play("Idle");
            nellNude.Play("Idle");
            nellClotherAnimator.Play("Idle");
            nellFaceAnimator.Play("Idle");
            nellHatAnimator.Play("Idle");
            nellPendantsAnimator.Play("Idle");
            nellFaceOrnamentAnimator.Play("Idle");
            nellCapeAnimator.Play("Idle");
            nellCapeAhadAnimator.Play("Idle");
            nellTrousersAnimator.Play("Idle");
            nellShoesAnimator.Play("Idle");
            nellTailAnimator.Play("Idle");
        }
        else if (actionCode == "Attack")
        {
            anim.Play("Attack");
            nellNude.Play("Attack");
            nellClotherAnimator.Play("Attack");
            nellFaceAnimator.Play("Attack");
            nellHatAnimator.Play("Attack");
            nellPendantsAnimator.Play("Attack");
            nellFaceOrnamentAnimator.Play("Attack");
            nellCapeAnimator.Play("Attack");
            nellCapeAhadAnimator.Play("Attack");
            nellTrousersAnimator.Play("Attack");
            nellShoesAnimator.Play("Attack");
            nellTailAnimator.Play("Attack");
        }
        else if (actionCode == "Shoot")
        {
            anim.Play("Shoot");
            nellNude.Play("Shoot");
            nellClotherAnimator.Play("Shoot");
            nellFaceAnimator.Play("Shoot");
            nellHatAnimator.Play("Shoot");
            nellPendantsAnimator.Play("Shoot");
            nellFaceOrnamentAnimator.Play("Shoot");
            nellCapeAnimator.Play("Shoot");
            nellCapeAhadAnimator.Play("Shoot");
            nellTrousersAnimator.Play("Shoot");
            nellShoesAnimator.Play("Shoot");
            nellTailAnimator.Play("Shoot");
        }
        else if (actionCode == "Pose")
        {
            anim.Play("Pose");
            nellNude.Play("Pose");
            nellClotherAnimator.Play("Pose");
            nellFaceAnimator.Play("Pose");
            nellHatAnimator.Play("Pose");
            nellPendantsAnimator.Play("Pose");
            nellFaceOrnamentAnimator.Play("Pose");
            nellCapeAnimator.Play("Pose");
            nellCapeAhadAnimator.Play("Pose");
            nellTrousersAnimator.Play("Pose");
            nellShoesAnimator.Play("Pose");
            nellTailAnimator.Play("Pose");
        }
        else if (actionCode == "Duck")
        {
            anim.Play("Duck");
            nellNude.Play("Duck");
            nellClotherAnimator.Play("Duck");
            nellFaceAnimator.Play("Duck");
            nellHatAnimator.Play("Duck");
            nellPendantsAnimator.Play("Duck");
            nellFaceOrnamentAnimator.Play("Duck");
            nellCapeAnimator.Play("Duck");
            nellCapeAhadAnimator.Play("Duck");
            nellTrousersAnimator.Play("Duck");
            nellShoesAnimator.Play("Duck");
            nellTailAnimator.Play("Duck");
        }
        else if (actionCode == "JumpUp")
        {
            anim.Play("JumpUp");
            nellNude.Play("JumpUp");
            nellClotherAnimator.Play("JumpUp");
            nellFaceAnimator.Play("JumpUp");
            nellHatAnimator.Play("JumpUp");
            nellPendantsAnimator.Play("JumpUp");
            nellFaceOrnamentAnimator.Play("JumpUp");
            nellCapeAnimator.Play("JumpUp");
            nellCapeAhadAnimator.Play("JumpUp");
            nellTrousersAnimator.Play("JumpUp");
            nellShoesAnimator.Play("JumpUp");
            nellTailAnimator.Play("JumpUp");
        }
        else if (actionCode == "JumpDown")
        {
            anim.Play("JumpDown");
            nellNude.Play("JumpDown");
            nellClotherAnimator.Play("JumpDown");
            nellFaceAnimator.Play("JumpDown");
            nellHatAnimator.Play("JumpDown");
            nellPendantsAnimator.Play("JumpDown");
            nellFaceOrnamentAnimator.Play("JumpDown");
            nellCapeAnimator.Play("JumpDown");
            nellCapeAhadAnimator.Play("JumpDown");
            nellTrousersAnimator.Play("JumpDown");
            nellShoesAnimator.Play("JumpDown");
            nellTailAnimator.Play("JumpDown");
        }
    }
}
