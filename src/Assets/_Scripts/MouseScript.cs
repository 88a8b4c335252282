/*
 * Runs one enemy mouse whose behaviour is picked by the Inspector value actionNumber. While isLife
 * is true, Update calls the matching Action method each frame, then the shared IsWallCheck and
 * IsGroundCheck raycasts, MouseAnimation, DeadCheck, PanHideCheck and finally PassiveMove. Most
 * behaviours wait for isActive, which OnTriggerEnter2D sets when the mouse touches the
 * "IsEnemyActiveZone" trigger. Direction is held both in the isLeftMove/isRightMove flags and in
 * the sign of localScale.x, where a positive scale means facing and moving left, and turning code
 * updates both together. Timed attacks run on countdowns such as blackMouseActiveTime, on Invoke
 * chains and on the animator state cached after each action call, while slots such as
 * specialObject, targetObjects, targetBool and targetFloat hold different objects for each
 * actionNumber.
 */
using UnityEngine;
using DG.Tweening;

public class MouseScript : MonoBehaviour
{

    /// <summary>
    /// Selects the behaviour branch in Update. The values handled are -4, -2, -1, 0, 1 to 10 and
    /// 1001 to 1014, and Action1001 rewrites this field to 1 at run time.
    /// </summary>
    public int actionNumber;
    /// <summary>
    /// Cached in Start. The movement methods write velocity directly rather than adding forces; the
    /// exceptions are the jump and knockback impulses.
    /// </summary>
    Rigidbody2D rigidbody2D;
    /// <summary>
    /// Written by IsGroundCheck after the action call in each frame, so Action methods read the
    /// previous frame's result. A floatCubeEffect trigger also clears it.
    /// </summary>
    public bool isOnGround = false;
    /// <summary>
    /// Starts true, so a freshly placed mouse walks left. Both flags can be false at once, which
    /// Action6 and Action1011 treat as standing still.
    /// </summary>
    public bool isLeftMove = true;
    [SerializeField] //現在右に移動中
    bool isRightMove = false;
    [SerializeField] //ターミネーターのアニメーションを表示中
    bool isTerminatorShow = false;
    [SerializeField]
    float JumpTime = 1; //1002ジャンプ時間
    /// <summary>
    /// Refreshed in Update only after the action method has run. State checks inside Action7,
    /// Action8, Action9, Action10, Action1006, Action1008 and Action1013 therefore see the animator
    /// as it was in the previous frame.
    /// </summary>
    AnimatorStateInfo animatorStateInfo; //コードからのアニメーションチェンジ
    /// <summary>
    /// TerminatorAnimCheck can rebind this to the child "TerminatorAnim", after which every Play
    /// call drives that child instead.
    /// </summary>
    public Animator anim; //アニメーター
    public bool isActive; //行動開始活性化
    /// <summary>
    /// Its hp drives TerminatorAnimCheck and its isLife drives DeadCheck. A FireBall trigger and
    /// the Action1010 ending clear isLife through this reference.
    /// </summary>
    public IsLifeCheck lifeCheck; //HPチェック
    /// <summary>
    /// Once false, Update skips its whole body, including animation and PassiveMove, so the mouse
    /// is left to physics and to whatever Defeat animation was last started.
    /// </summary>
    public bool isLife = true; //死亡してるか
    public BoxCollider2D deadArea; //死亡判定エリア
    public BoxCollider2D mouseHurtArea; //ネズミダメージ判定エリア
    public BoxCollider2D boxCollider2D; //ネズミ本体の当たり判定のBoxCollider2D
    public Rigidbody2D playerRigidbody2D; //プレイヤーの剛体
    public GameObject speedWave; //スピードウェーブのエフェクトオブジェクト
    public bool Active1001Done; //行動1001が起動したかどうか
    /// <summary>
    /// Shared by Action1004 and Action1009. [0] is a rocket template that gets instantiated, [1] an
    /// existing rocket that is re-initialized, [2] the aim marker, [3] a warning object, and [4]
    /// holds the missile button animator.
    /// </summary>
    public GameObject[] Active1004Rocket; //1004のロケットジャンプネズミロケット
    /// <summary>
    /// General countdown in seconds, reused by behaviours 7, 8, 1004, 1006, 1009, 1011 and 1012,
    /// each resetting it to its own period. A 1008 mouse also writes it on its partner.
    /// </summary>
    public float blackMouseActiveTime; //CD
    /// <summary>
    /// In Action1004 and Action1009 it counts the rockets fired, so that only the first two use
    /// fresh instances. In Action1006 it is a phase flag: 0 while waiting to serve, 1 while the
    /// ball is in play.
    /// </summary>
    public int blackMouseActivePart = 0; //発動部位
    public LayerMask groundLayer; //地面判定
    public LayerMask playerLayer; //プレイヤー判定
    public float moveSpeed = 3f; //移動速度
    /// <summary>
    /// Set when an apple touches a 1005 or 1006 mouse and cleared once the Attack animation
    /// finishes. While it is set, MouseAnimation leaves the grounded idle branch alone so the swing
    /// is not overridden.
    /// </summary>
    public bool isPanAttac; //パンでリバウンド判定
    [SerializeField]
    Animator panWeapon; //パンの武器のアニメーター
    /// <summary>
    /// The "appleCheck" collider from the last apple contact. Its parent carries the Rigidbody2D
    /// and appleScript that ReboundApple and Action1006 change.
    /// </summary>
    Collider2D reboundTarget; //リバウンドさせる対象のプレイヤーが違うアップルにあたらないように
    /// <summary>
    /// Makes falling and grounded moving frames play Dash in MouseAnimation. Set by 1007, by 1010
    /// after the cheese is taken, and by attracted 1012 mice.
    /// </summary>
    public bool isDash; //ダッシュ加速中
    [SerializeField]
    float dashSpeed = 10; //加速速度
    /// <summary>
    /// Gates walking in Action7 and Action8 and the Run animation in MouseAnimation.
    /// </summary>
    public bool isCanMove = true; //動けるかどうか
    [SerializeField]
    bool isCanAttack = true; //攻撃できるかどうか
    /// <summary>
    /// While true, Action9 and Action10 stop walking and MouseAnimation plays Hurt instead of Idle.
    /// </summary>
    public bool isHurt; //怯み中かどうか
    public bool isTerminatorShoot; //ターミネーターの射撃中かどうか
    /// <summary>
    /// Seconds until the next terminator shot. Action9 and Action10 reset it to 5 after each shot
    /// and count it down only while the mouse is not hurt.
    /// </summary>
    public float terminatorShootCD; //ターミネーターの射撃クールダウンタイム
    [SerializeField]
    float _1013Shoot = 2.5f; //1013の最初の射撃タイムラグ
    [SerializeField]
    float _1013ShootCDTime = 6f; //射撃タイムラグ
    /// <summary>
    /// World point that Action6 walks toward. Its x is the goal, and its y limits when the mouse
    /// may jump.
    /// </summary>
    public Vector3 cheesePosition; //カメラサーチ場所
    bool isTempt; //買収エフェクト可能か
    [SerializeField]
    GameObject cheeseSign; //買収可能アイコン
    /// <summary>
    /// For 1008 and 1013 this is the template cloned into appleAmmoGroup in Start. For 1006 it is a
    /// single scene object that is switched on, placed and thrown at each serve.
    /// </summary>
    public GameObject mouseAmmoObject;//弾オブジェクト
    /// <summary>
    /// Sends -1 and -4 mice to Action_1F and makes every animation branch play FatDrop. DeadCheck
    /// skips non -4 mice while this is set.
    /// </summary>
    public bool isFat; //デブか
    [SerializeField]
    GameObject[] specialObject; //ネズミごとの固有オブジェクト
    [SerializeField]
    float pingpang1006Count = 0; //ピンポン判定数
    /// <summary>
    /// Set to 0.3 s after each counted return, so an apple that touches the trigger repeatedly
    /// within that time is counted once.
    /// </summary>
    float pingpang1006CDTIme = 0; //ピンポンCD時間
    /// <summary>
    /// For 1008 and 1013 it marks the shooting window, and for 1009 the turn handed over by its
    /// partner. It also keeps MouseAnimation from playing Idle.
    /// </summary>
    public bool isShoot; //射撃中かどうか 
    /// <summary>
    /// Decreases by 10 per second and is reset to 1 after each shot, so shots are at least 0.1 s
    /// apart.
    /// </summary>
    float shoot1008CDTime = 0; //リンゴシューティングのCD時間
    [SerializeField]
    int part1008Gun; //銃の部位
    [SerializeField]
    GameObject appleAmmoPool; //リンゴの弾の生成先
    /// <summary>
    /// For 1008 and 1013, Start replaces every element with a pooled clone. For 7 and 8, element 0
    /// is a template instantiated for each throw.
    /// </summary>
    [SerializeField]
    GameObject[] appleAmmoGroup; //弾オブジェクト
    [SerializeField]
    int appleAmmoCount; //リンゴのカウント
    public Animator animX; //アニメーター
    public bool isCatch; //ネルに捕まっているかどうか
    /// <summary>
    /// Switches Action1011 and Action1012 from pacing to chasing.
    /// </summary>
    public bool isAttract; //魅了中かどうか
    /// <summary>
    /// PassiveMove subtracts this from x velocity every frame, and MouseAnimation treats grounded
    /// speeds up to it as standing still.
    /// </summary>
    public float passiveLeftMoveSpeed; //受け身左
    public float passiveRightMoveSpeed; //受け身右
    //手榴弾関係
    private void Awake()
    {
        // Grenade mice (7 and 8) are flagged here, before Start runs, and look up the Rigidbody2D
        // of the object named "Nell" as their target.
        if (actionNumber == 7 || actionNumber == 8)
        {
            isGrenade = true;
            playerRigidbody2D = GameObject.Find("Nell").GetComponent<Rigidbody2D>();
        }
        if (isGrenade)
        {
            // Also runs for any mouse whose isGrenade box was ticked in the Inspector.
            grenadeAnim.gameObject.active = true;
        }
    }
    [SerializeField]
    bool isGrenade; //持っているかどうか
    [SerializeField]
    Animator grenadeAnim; //手榴弾のアニメーター
    [SerializeField]
    bool isAttack; //投げているか
    [SerializeField]
    bool isThrow;

    //ここまで
    // Start is called before the first frame update
    void Start()
    {
        // Only the 1006 behaviour vibrates the pad, so other numbers skip the lookup and leave
        // gamePadVibrateScript unset.
        if (actionNumber == 1006)
        {
            gamePadVibrateScript = GameObject.Find("GamePadVibrate").GetComponent<GamePadVibrateScript>();
        }

        rigidbody2D = GetComponent<Rigidbody2D>();
        if (actionNumber == 1001)
        {
            // A 1001 mouse is launched upward at 33 units per second with its body and hurt
            // colliders off. Action1001 turns them back on once the rise slows.
            rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, 33);
            mouseHurtArea.enabled = false;
            boxCollider2D.enabled = false;
        }
        if (actionNumber == 1008 || actionNumber == 1013)//リンゴ生成
        {
            // Each pool slot gets a new clone parked at (-100, 100) and parented under
            // appleAmmoPool. Destroying the pool in DeadCheck therefore removes every pooled apple
            // with it.
            for (int i = 0; i < appleAmmoGroup.Length; i++)
            {
                appleAmmoGroup[i] = Instantiate(mouseAmmoObject, new Vector3(-100, 100, transform.position.z), Quaternion.identity);
                appleAmmoGroup[i].transform.parent = appleAmmoPool.transform;
            }
            if (actionNumber == 1008)
            {
                // targetObjects[0] is the gun that Action1008 animates and that DeadCheck swaps
                // for the falling targetObjects[1].
                targetObjects[0].active = true;
            }
        }
        if (actionNumber == 7)
        {
            // Repeats the lookup already done in Awake for the 7 behaviour.
            playerRigidbody2D = GameObject.Find("Nell").GetComponent<Rigidbody2D>();
        }
    }

    private void FixedUpdate()
    {
    }
    // Update is called once per frame
    void Update()
    {
        // Within each branch the action runs before the ground and wall checks, so turns and jumps
        // decided by the action use last frame's contact results.
        if (isLife)//生きてたら
        {
            if (actionNumber == 7 && isActive)
            {
                Action7();
                IsWallCheck();
                IsGroundCheck();

                animatorStateInfo = anim.GetCurrentAnimatorStateInfo(0);
            }
            if (actionNumber == 8 && isActive)
            {
                Action8();
                IsWallCheck();
                IsGroundCheck();

                animatorStateInfo = anim.GetCurrentAnimatorStateInfo(0);
            }
            if (actionNumber == 6 && isActive)//チーズに寄ってくる
            {
                Action6();
                IsGroundCheck();
            }
            // The -1 and -4 branches are the same. A thin mouse walks and can be held by
            // CatchCheck; a fat one only runs Action_1F.
            if (actionNumber == -1 && isActive)//太らされ攻撃
            {
                if (!isFat)
                {
                    Action_1();
                    IsWallCheck();
                    IsGroundCheck();
                    CatchCheck();
                }
                else if (isFat)
                {
                    Action_1F();
                }
            }
            if (actionNumber == -4 && isActive)//太らされ防御
            {
                if (!isFat)
                {
                    Action_1();
                    IsWallCheck();
                    IsGroundCheck();
                    CatchCheck();
                }
                else if (isFat)
                {
                    Action_1F();
                }
            }
            // The -2, 2, 4 and 5 behaviours run without waiting for isActive.
            if (actionNumber == -2)//お祈りジャンプ
            {
                Action__2();
                CatchCheck();
            }
            // The 0 mouse has no action, so its x velocity changes only through PassiveMove and
            // collisions.
            if (actionNumber == 0) //本物
            {
                IsGroundCheck();
            }
            if (actionNumber == 9 && isActive)//マッガレーテ
            {
                Action9();
                IsWallCheck();
                IsGroundCheck();
                TerminatorAnimCheck();
                animatorStateInfo = anim.GetCurrentAnimatorStateInfo(0);
            }
            if (actionNumber == 10 && isActive)//マルセル
            {
                Action10();
                IsWallCheck();
                IsGroundCheck();
                TerminatorAnimCheck();
                animatorStateInfo = anim.GetCurrentAnimatorStateInfo(0);
            }

            if (actionNumber == 1 && isActive)
            {
                Action1();
                IsWallCheck();
                IsGroundCheck();
            }
            if (actionNumber == 2)
            {
                Action2();
                IsWallCheck();
                IsGroundCheck();
            }
            if (actionNumber == 3 && isActive)
            {
                Action3();
                IsWallCheck();
                IsGroundCheck();
            }
            if (actionNumber == 4)
            {
                Action4();
                IsGroundCheck();
            }
            if (actionNumber == 5)
            {
                Action5();
                IsGroundCheck();
            }
            // These three run for every actionNumber, whether or not the mouse is active.
            MouseAnimation();
            DeadCheck();
            PanHideCheck();
            if (actionNumber == 1001)
            {
                // Runs without isActive. Because the 1 branch is checked earlier in this method,
                // the switch Action1001 makes takes effect on the next frame.
                Action1001();
            }
            if (actionNumber == 1002 && isActive)
            {
                Action1002();
                IsGroundCheck();
            }
            if(actionNumber == 1014 && isActive)
            {
                Action1014();
                IsGroundCheck();
                IsWallCheck();
            }
            if (actionNumber == 1003 && isActive)
            {
                Action1003();
                IsGroundCheck();
                IsWallCheck();
            }
            if (actionNumber == 1004)
            {
                // The saved "1-2" value is read every frame, and a missing key reads as 0 and
                // keeps the mouse. Destroy only takes effect at the end of the frame, so the rest
                // of this Update still runs once.
                if (PlayerPrefs.GetInt("1-2") == 1 || PlayerPrefs.GetInt("1-2") == 2)
                {
                    Destroy(gameObject);
                }
                if (isActive)
                {
                    Action1004();
                    IsGroundCheck();
                }
            }
            if (actionNumber == 1005 && isActive)
            {
                Action1005();
                IsGroundCheck();
                animatorStateInfo = anim.GetCurrentAnimatorStateInfo(0);
            }
            if (actionNumber == 1006 && isActive)
            {
                Action1006();
                IsGroundCheck();
                animatorStateInfo = anim.GetCurrentAnimatorStateInfo(0);
            }
            if (actionNumber == 1007 && isActive && isLife)
            {

                // Until signBefore is set, each frame shows the sign and queues another
                // SignBeforeStart one second later. All of those calls set the same flag, so the
                // dash begins about a second after activation.
                if (signBefore)
                {
                    Action1007();
                }
                else
                {
                    sign.active = true;
                    Invoke("SignBeforeStart", 1);
                }
                IsGroundCheck();
            }
            if (actionNumber == 1008 && isActive)
            {
                Action1008();
                IsGroundCheck();
                GunActiveAnimRecover();
                animatorStateInfo = anim.GetCurrentAnimatorStateInfo(0);
            }
            if (actionNumber == 1009 && isActive)
            {
                Action1009();
                IsGroundCheck();
                animatorStateInfo = anim.GetCurrentAnimatorStateInfo(0);
            }
            if (actionNumber == 1010 && isActive)
            {
                Action1010();
                IsGroundCheck();
            }
            if (actionNumber == 1011 && isActive)
            {
                Action1011();
                IsGroundCheck();
            }
            if (actionNumber == 1012 && isActive)
            {
                Action1012();
                IsGroundCheck();
            }
            if (actionNumber == 1013 && isActive)
            {
                Action1013();
                IsGroundCheck();
                GunActiveAnimRecover();
                animatorStateInfo = anim.GetCurrentAnimatorStateInfo(0);
            }

            // Applied after the action, so the passive drift adds on top of the walking speed set
            // this frame.
            PassiveMove();
        }
    }
    /// <summary>
    /// Tints the sprite red for 0.05 s, using an Invoke of ColorRecover. Does nothing once the
    /// mouse is dead.
    /// </summary>
    public void HurtColorRed() //怯み演出
    {
        if (isLife)
        {
            anim.GetComponent<SpriteRenderer>().color = new Color(1, 0.49f, 0.49f);
            Invoke("ColorRecover", 0.05f);
        }
    }
    private void ColorRecover()
    {
        anim.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1);
    }
    /// <summary>
    /// Fires only once, when hp is exactly 0, guarded by isTerminatorShow. The normal sprite object
    /// is hidden, anim is rebound to the "TerminatorAnim" child, and a 0.2 s hurt pause starts.
    /// </summary>
    private void TerminatorAnimCheck() //HPが0になったらターミネーターを呼ぶ
    {
        if (lifeCheck.hp == 0 && !isTerminatorShow)
        {
            isTerminatorShow = true;
            anim.gameObject.active = false;
            anim = transform.Find("TerminatorAnim").GetComponent<Animator>();
            anim.gameObject.active = true;
            // While this holds, Action9 and Action10 stop walking, the terminator shot timer
            // pauses and MouseAnimation plays Hurt.
            isHurt = true;
            Invoke("RecoverHurtBool", 0.2f);
        }
    }
    private void RecoverHurtBool()
    {
        isHurt = false;
    }

    private void SignBeforeStart()
    {
        signBefore = true;
    }


    private void PassiveMove()
    {
        // Adds right drift minus left drift to the current x velocity. For an action that sets x
        // every frame this is a single offset: walking left at 3 with passiveRightMoveSpeed 1
        // gives -2. For a mouse whose action does not rewrite x, the drift adds up frame after
        // frame.
        rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x - passiveLeftMoveSpeed + passiveRightMoveSpeed, rigidbody2D.velocity.y);
    }
    /// <summary>
    /// Being caught wins over walking and zeroes horizontal speed. Left takes precedence over right
    /// if both flags are set.
    /// </summary>
    private void CatchCheck()
    {
        if (isCatch)
        {
            rigidbody2D.velocity = new Vector2(0, rigidbody2D.velocity.y);
        }
        else if (isLeftMove)
        {
            rigidbody2D.velocity = new Vector2(-moveSpeed, rigidbody2D.velocity.y);
        }
        else if (isRightMove)
        {
            rigidbody2D.velocity = new Vector2(moveSpeed, rigidbody2D.velocity.y);
        }

    }
    private void PanHideCheck()
    {
        // The pan stays visible only on living 1005, 1006 and 1011 mice, and the try/catch covers
        // mice with no pan assigned. This runs after MouseAnimation, so on other mice it hides
        // again any pan MouseAnimation just showed.
        if (((actionNumber != 1005 && actionNumber != 1006) && actionNumber != 1011) || !isLife)
        {
            try
            {
                panWeapon.gameObject.active = false;
            }
            catch
            {
                //No PanWeapon
            }
        }
    }
    //1008
    private void GunActiveAnimRecover()
    {
    }
    /// <summary>
    /// One step of a timed cycle: a 0.5 s shooting window, after which Action1013End schedules the
    /// sign at 3 s and the next window at 4 s. The sign therefore leads each window by one second.
    /// </summary>
    private void Action1013Pre()
    {
        if (!isShoot)
        {
            isShoot = true;
            sign.active = false;
            Invoke("Action1013End", 0.5f);
        }
    }
    private void Action1013sign()
    {
        sign.active = true;
    }
    private void Action1013End()
    {
        if (isShoot)
        {
            isShoot = false;
            Invoke("Action1013Pre", 4);
            Invoke("Action1013sign", 3);
        }
    }
    /// <summary>
    /// Walks like Action1. The first time it stands within 1 unit horizontally of targetObjects[0],
    /// it jumps with an upward force of 1000, and targetBool[0] limits this to one jump.
    /// </summary>
    private void Action1014()
    {
        Action1();
        if(isOnGround && Mathf.Abs(targetObjects[0].transform.position.x - this.transform.position.x)<1.0f && !targetBool[0])
        { targetBool[0] = true;
            GetComponent<Rigidbody2D>().AddForce(new Vector2(0, 1000));
        }
    }
    
    private void Action1013()
    {
        if (!isActive)
        {
            targetFloat[0] = _1013Shoot;
            targetFloat[1] = targetFloat[0] - 0.5f;
        }
        if (isActive)
        {
            // Two timers run together, with targetFloat[1] ending 0.5 s before targetFloat[0]. The
            // sign shows while [1] is between 0 and 1, shooting runs from [1] passing 0 until [0]
            // passes 0, and then both are pushed back by _1013ShootCDTime. With 2.5, 2.0 and a 6 s
            // cooldown, the sign shows at 1.0–2.0 s and shots at 2.0–2.5 s, then the sign again at
            // 7.0 s and shots at 8.0–8.5 s.
            targetFloat[1] -= 1f * Time.deltaTime;
            targetFloat[0] -= 1f * Time.deltaTime;

            if (targetFloat[1] < 1 && targetFloat[1] > 0)
            {
                sign.active = true;
            }
            if (targetFloat[1] < 0)
            {
                sign.active = false;
                isShoot = true;

            }
            if (targetFloat[0] < 0)
            {
                targetFloat[0] += _1013ShootCDTime;
                targetFloat[1] += _1013ShootCDTime;

                isShoot = false;

            }


            if (isShoot)
            {
                // An apple fires only when GunShoot is at least 80% through and at least 0.1 s has
                // passed since the last shot.
                shoot1008CDTime -= 10 * Time.deltaTime;
                if (animatorStateInfo.IsName("Idle"))
                {
                    // Starts GunShoot from Idle on both the main animator and animX.
                    anim.Play("GunShoot");
                    animX.Play("GunShoot");
                }
                if (animatorStateInfo.IsName("GunShoot") && animatorStateInfo.normalizedTime >= 0.8f && shoot1008CDTime <= 0)
                {
                    appleAmmoGroup[appleAmmoCount].transform.rotation = new Quaternion(0, 0, 0, appleAmmoGroup[appleAmmoCount].transform.rotation.w);
                    // Facing decides side and flight. A positive scale puts the apple 2.06 units
                    // to the left with appleScript action 2; a negative scale puts it to the right
                    // with action 3. The spawn is 0.62 below the centre either way.
                    if (transform.localScale.x > 0)
                    {
                        appleAmmoGroup[appleAmmoCount].transform.position = new Vector3(transform.position.x - 2.06f, transform.position.y - 0.62f, transform.position.z);
                        appleAmmoGroup[appleAmmoCount].GetComponent<appleScript>().actionNumber = 2;
                    }
                    else if (transform.localScale.x < 0)
                    {
                        appleAmmoGroup[appleAmmoCount].transform.position = new Vector3(transform.position.x + 2.06f, transform.position.y - 0.62f, transform.position.z);
                        appleAmmoGroup[appleAmmoCount].GetComponent<appleScript>().actionNumber = 3;
                    }
                    shoot1008CDTime = 1f;
                    appleAmmoCount++;
                    specialObject[0].GetComponent<AudioSource>().Play();

                    // Wraps the ring so the pool is reused; with 5 apples the index runs 0 to 4
                    // and back to 0.
                    if (appleAmmoCount >= appleAmmoGroup.Length)
                    {
                        appleAmmoCount = 0;
                    }
                }
            }
        }
    }


    /// <summary>
    /// Without isAttract, the mouse paces between local x 166.5 and 172. At each end it waits
    /// blackMouseActiveTime seconds before turning, and that wait is reset to 3 s after every turn.
    /// </summary>
    private void Action1012()
    {
        if (!isAttract)
        {
            if (transform.localPosition.x > 166.5f && transform.localScale.x > 0)
            {
                if (isLeftMove)
                {
                    rigidbody2D.velocity = new Vector2(-moveSpeed, rigidbody2D.velocity.y);//左か右に移動
                }
            }
            else if (transform.localPosition.x <= 166.5f && transform.localScale.x > 0)//プレイヤーポーズ
            {
                if (isLeftMove)
                {
                    // Freezing Y holds the mouse in place during the pause. The freeze is lifted
                    // when it turns.
                    rigidbody2D.constraints = RigidbodyConstraints2D.FreezeRotation | RigidbodyConstraints2D.FreezePositionY;
                    blackMouseActiveTime -= 1f * Time.deltaTime;
                    if (blackMouseActiveTime <= 0)
                    {
                        isLeftMove = false;
                        isRightMove = true;
                        rigidbody2D.constraints = RigidbodyConstraints2D.FreezeRotation;
                        blackMouseActiveTime = 3;
                        transform.localScale = new Vector3(-1, 1, 1);
                    }
                }


            }
            // The right-hand leg mirrors the left one, with 172 as its limit.
            if (transform.localPosition.x < 172 && transform.localScale.x < 0)
            {
                if (isRightMove)
                {
                    rigidbody2D.velocity = new Vector2(moveSpeed, rigidbody2D.velocity.y);//左か右に移動
                }
            }
            else if (transform.localPosition.x >= 172 && transform.localScale.x < 0)//プレイヤーポーズ
            {
                if (isRightMove)
                {
                    rigidbody2D.constraints = RigidbodyConstraints2D.FreezeRotation | RigidbodyConstraints2D.FreezePositionY;
                    blackMouseActiveTime -= 1f * Time.deltaTime;
                    if (blackMouseActiveTime <= 0)
                    {
                        isLeftMove = true;
                        isRightMove = false;
                        rigidbody2D.constraints = RigidbodyConstraints2D.FreezeRotation;
                        blackMouseActiveTime = 3;
                        transform.localScale = new Vector3(1, 1, 1);
                    }

                }
            }
        }

        // Attracted: the hurt area is switched off, the dash effect is shown and the mouse dashes
        // at dashSpeed. It re-chooses its direction toward the player only while the player is
        // alive and within 0.5 units vertically; otherwise it keeps its previous direction.
        if (isAttract)
        {
            IsWallCheck();
            rigidbody2D.constraints = RigidbodyConstraints2D.FreezeRotation;
            mouseHurtArea.gameObject.active = false;
            if (playerRigidbody2D.GetComponent<Nell_Script>().isLife)
            {
                if (transform.position.x <= playerRigidbody2D.transform.position.x && Mathf.Abs(transform.position.y - playerRigidbody2D.transform.position.y) <= 0.5f)
                {
                    isLeftMove = false;
                    isRightMove = true;
                }
                else if (transform.position.x > playerRigidbody2D.transform.position.x && Mathf.Abs(transform.position.y - playerRigidbody2D.transform.position.y) <= 0.5f)
                {
                    isLeftMove = true;
                    isRightMove = false;
                }
            }
            // isDash is set just before it is tested, so the dash block runs on every attracted
            // frame and MouseAnimation shows Dash.
            isDash = true;
            specialObject[0].active = true;
            if (isDash)
            {
                if (isLeftMove)
                {
                    rigidbody2D.velocity = new Vector2(-dashSpeed, rigidbody2D.velocity.y);
                    transform.localScale = new Vector3(1, 1, 1);
                }
                else if (isRightMove && Mathf.Abs(transform.position.y - playerRigidbody2D.transform.position.y) <= 0.5f)
                {
                    rigidbody2D.velocity = new Vector2(dashSpeed, rigidbody2D.velocity.y);
                    transform.localScale = new Vector3(-1, 1, 1);
                }
                else if (isRightMove && Mathf.Abs(transform.position.y - playerRigidbody2D.transform.position.y) > 0.5f)
                {
                    rigidbody2D.velocity = new Vector2(dashSpeed, rigidbody2D.velocity.y);
                    transform.localScale = new Vector3(-1, 1, 1);
                }
            }
        }
    }
    /// <summary>
    /// Paces the same way as Action1012. When attracted, it first runs left with the cheese sign
    /// while above y = 1, then follows the cheese through Action6.
    /// </summary>
    private void Action1011()
    {
        // Plays Idle directly when stopped on the ground with no direction, for example after
        // Action6 reaches the cheese.
        if (isOnGround && !isLeftMove && !isRightMove)
        {
            anim.Play("Idle");
        }
        if (!isAttract)
        {
            if (transform.localPosition.x > 166.5f && transform.localScale.x > 0)
            {
                if (isLeftMove)
                {
                    rigidbody2D.velocity = new Vector2(-moveSpeed, rigidbody2D.velocity.y);//左か右に移動
                }
            }
            else if (transform.localPosition.x <= 166.5f && transform.localScale.x > 0)//プレイヤーポーズ
            {
                if (isLeftMove)
                {
                    rigidbody2D.constraints = RigidbodyConstraints2D.FreezeRotation | RigidbodyConstraints2D.FreezePositionY;
                    blackMouseActiveTime -= 1f * Time.deltaTime;
                    if (blackMouseActiveTime <= 0)
                    {
                        isLeftMove = false;
                        isRightMove = true;
                        rigidbody2D.constraints = RigidbodyConstraints2D.FreezeRotation;
                        blackMouseActiveTime = 3;
                        transform.localScale = new Vector3(-1, 1, 1);
                    }
                }

            }
            if (transform.localPosition.x < 172 && transform.localScale.x < 0)
            {
                if (isRightMove)
                {
                    rigidbody2D.velocity = new Vector2(moveSpeed, rigidbody2D.velocity.y);//左か右に移動
                }
            }
            else if (transform.localPosition.x >= 172 && transform.localScale.x < 0)//プレイヤーポーズ
            {
                if (isRightMove)
                {
                    rigidbody2D.constraints = RigidbodyConstraints2D.FreezeRotation | RigidbodyConstraints2D.FreezePositionY;
                    blackMouseActiveTime -= 1f * Time.deltaTime;
                    if (blackMouseActiveTime <= 0)
                    {
                        isLeftMove = true;
                        isRightMove = false;
                        rigidbody2D.constraints = RigidbodyConstraints2D.FreezeRotation;
                        blackMouseActiveTime = 3;
                        transform.localScale = new Vector3(1, 1, 1);
                    }

                }
            }
        }

        if (isAttract)
        {
            if (transform.position.y > 1)
            {
                isLeftMove = true;
                rigidbody2D.velocity = new Vector2(-moveSpeed, rigidbody2D.velocity.y);
                cheeseSign.active = true;
            }
            else
            {
                Action6();
            }
            rigidbody2D.constraints = RigidbodyConstraints2D.FreezeRotation;
        }
    }
    private void Action1010()
    {
        // Nothing moves before the dash starts. Once specialObject[2]'s Nell_Script reports
        // isGetCheese, the constraints are loosened and the dash runs every frame from then on.
        if (isDash)
        {
            if (isActive)
            {
                specialObject[0].active = true;
                specialObject[4].active = true;
            }
            if (isDash)
            {
                if (transform.localScale.x > 0)
                {
                    rigidbody2D.velocity = new Vector2(-dashSpeed, rigidbody2D.velocity.y);
                }
                else if (transform.localScale.x < 0)
                {
                    rigidbody2D.velocity = new Vector2(dashSpeed, rigidbody2D.velocity.y);
                }
            }
            // Reaching local x 135 while facing left plays the spring animation and flips the
            // mouse to run right.
            if (transform.localPosition.x <= 135 && transform.localScale.x > 0)
            {
                specialObject[1].GetComponent<Animator>().Play("springMove");
                transform.localScale = new Vector3(-1, 1, 1);
            }
            // Passing local x 157 while running right triggers the ending, once only through
            // targetBool[0]. specialObject[3] is tweened to x 117 over 2 s and destroyed after 3
            // s, specialObject[5] is tweened to y 4.8, the effects are hidden and a sound plays.
            // lifeCheck.isLife is also cleared, so DeadCheck later in the same Update plays Defeat
            // for a mouse that is not fat.
            if (transform.localPosition.x > 157 && transform.localScale.x < 0 && !targetBool[0])
            {
                specialObject[3].transform.DOMoveX(117, 2).SetEase(Ease.Linear);
                specialObject[5].transform.DOMoveY(4.8f, 2).SetEase(Ease.Linear); ;
                Destroy(specialObject[3].gameObject, 3f);
                specialObject[0].active = false;
                specialObject[4].active = false;
                lifeCheck.isLife = false;
                targetObjects[0].GetComponent<AudioSource>().Play();
                targetBool[0] = true;
            }

        }
        else if (!isDash && specialObject[2].GetComponent<Nell_Script>().isGetCheese)//ネルがチーズをとったら発動
        {
            isDash = true;
            rigidbody2D.constraints = RigidbodyConstraints2D.FreezeRotation;
        }
    }



    private void Action1009()
    {

        // Runs only while isShoot is set. A partner 1008 mouse turns it on in Action1008End, with
        // this timer at 1 s, and off in Action1008Pre.
        if (isActive && isShoot)
        {
            // Counting stops below -4, but firing at -3 resets the timer to 2 first.
            if (blackMouseActiveTime > -4)
            {
                blackMouseActiveTime -= 1f * Time.deltaTime;
            }
            // Timeline from a reset to 2 s: the marker appears at 2 s and tracks the player until
            // 4.25 s, then locks in place. The warning and button run from 3 s to 5 s, and at 5 s
            // a rocket drops from height 10 at the locked marker's x.
            if (blackMouseActiveTime <= 0)
            {
                Active1004Rocket[2].active = true;
                if (blackMouseActiveTime < 0 && blackMouseActiveTime > -2.25f)
                {
                    Active1004Rocket[2].transform.position = playerRigidbody2D.transform.position;
                    Active1004Rocket[2].GetComponent<Animator>().Play("aimTarget");
                }
                else if (blackMouseActiveTime <= -2.25f)
                {
                    Active1004Rocket[2].GetComponent<Animator>().Play("aimTargetLock");
                }
                if (blackMouseActiveTime < -1 && blackMouseActiveTime > -3)
                {
                    Active1004Rocket[3].active = true;
                    Active1004Rocket[4].GetComponent<Animator>().Play("MissilebuttonMove");
                }
            }
            if (blackMouseActiveTime <= -3)
            {

                Active1004Rocket[2].active = false;
                // The first two strikes create new rockets from [0]. From the third on, the
                // existing [1] is re-aimed instead.
                if (blackMouseActivePart < 2)
                {
                    Instantiate(Active1004Rocket[0], new Vector3(Active1004Rocket[2].transform.position.x, 10, 0), Quaternion.identity).GetComponent<RocketSmasherVerticalScript>().Initialized(new Vector3(Active1004Rocket[2].transform.position.x, 10, 0));
                    blackMouseActivePart++;
                }
                else if (blackMouseActivePart >= 2)
                {
                    Active1004Rocket[1].GetComponent<RocketSmasherVerticalScript>().Initialized(new Vector3(Active1004Rocket[2].transform.position.x, 10, 0));
                    blackMouseActivePart++;
                }
                blackMouseActiveTime = 2;
                Active1004Rocket[3].active = false;
                Active1004Rocket[4].GetComponent<Animator>().Play("MissilebuttonIdle");



            }
        }
    }
    /// <summary>
    /// Starts a 3 s shooting burst, stops the partner in specialObject[1] and fades animX in over
    /// the same 3 s. The isShoot guard makes a repeated call do nothing.
    /// </summary>
    void Action1008Pre()
    {
        if (!isShoot)
        {
            isShoot = true;
            specialObject[1].GetComponent<MouseScript>().isShoot = false;
            Invoke("Action1008End", 3);
            animX.GetComponent<SpriteRenderer>().DOFade(1, 3);
        }
    }
    /// <summary>
    /// Ends the burst and hands the turn to the partner, with its timer at 1 s. It also rewinds the
    /// pool index and schedules the next burst in 5 s while animX fades out, giving an 8 s cycle.
    /// </summary>
    void Action1008End()
    {
        if (isShoot)
        {
            isShoot = false;
            specialObject[1].GetComponent<MouseScript>().isShoot = true;
            specialObject[1].GetComponent<MouseScript>().blackMouseActiveTime = 1;
            appleAmmoCount = 0;
            Invoke("Action1008Pre", 5);
            animX.GetComponent<SpriteRenderer>().DOFade(0, 5);
        }
    }

    /// <summary>
    /// Uses the same firing gate as Action1013, but every apple spawns to the left with action 2
    /// and gets CreatRangeSpeedY(-0.5f, 5) first. The gun in targetObjects[0] is animated as well.
    /// </summary>
    private void Action1008()
    {
        if (isActive && isShoot)
        {
            shoot1008CDTime -= 10 * Time.deltaTime;
            if (animatorStateInfo.IsName("Idle"))
            {
                anim.Play("GunShoot");
                animX.Play("GunShoot");
                targetObjects[0].GetComponent<Animator>().Play("GunShoot");

            }
            if (animatorStateInfo.IsName("GunShoot") && animatorStateInfo.normalizedTime >= 0.8f && shoot1008CDTime <= 0)
            {
                appleAmmoGroup[appleAmmoCount].transform.position = new Vector3(transform.position.x - 2.06f, transform.position.y - 0.62f, transform.position.z);
                appleAmmoGroup[appleAmmoCount].transform.rotation = new Quaternion(0, 0, 0, appleAmmoGroup[appleAmmoCount].transform.rotation.w);
                appleAmmoGroup[appleAmmoCount].GetComponent<appleScript>().CreatRangeSpeedY(-0.5f, 5);
                appleAmmoGroup[appleAmmoCount].GetComponent<appleScript>().actionNumber = 2;
                shoot1008CDTime = 1f;
                // The index is not wrapped here, so appleAmmoGroup must hold at least as many
                // apples as one 3 s burst fires.
                appleAmmoCount++;
                specialObject[0].GetComponent<AudioSource>().Play();
            }
        }
    }
    private void Action1008Shot()
    {
    }
    private void Action1007()
    {
        // Clears any position freeze set earlier while keeping rotation frozen.
        rigidbody2D.constraints = RigidbodyConstraints2D.FreezeRotation;
        // Update calls this only while isActive, so isDash becomes true on the first call. The
        // dash then follows facing: a positive scale dashes left, a negative one right.
        if (isActive)
        {
            isDash = true;
            specialObject[0].active = true;
        }
        if (isDash)
        {
            if (transform.localScale.x > 0)
            {
                rigidbody2D.velocity = new Vector2(-dashSpeed, rigidbody2D.velocity.y);
            }
            else if (transform.localScale.x < 0)
            {
                rigidbody2D.velocity = new Vector2(dashSpeed, rigidbody2D.velocity.y);
            }
        }
    }
    private void Action1005()
    {

        // Returns the pan to idle once the Attack swing has played past its end. This releases
        // isPanAttac so MouseAnimation can choose idle again.
        if (animatorStateInfo.IsName("Attack") && animatorStateInfo.normalizedTime > 1.0f)
        {
            panWeapon.Play("PanIdle");
            isPanAttac = false;
        }

    }
    private void Action1006()
    {
        // Sets the gap between counted returns; see the apple branch in OnTriggerEnter2D.
        pingpang1006CDTIme -= 1f * Time.deltaTime;
        try
        {
            // When the ball has been switched off, the rally resets: phase 0, count 0 and normal
            // scale. The try/catch covers a mouse with no ball assigned.
            if (!mouseAmmoObject.active)
            {
                blackMouseActivePart = 0;
                pingpang1006Count = 0;
                mouseAmmoObject.transform.localScale = new Vector3(1, 1, 1);
            }
        }
        catch
        {
            //No SpringObject
        }
        // Phase 0 serves. After blackMouseActiveTime runs out, the ball is placed on the mouse and
        // thrown left at 10 units per second with a swing, and the next serve delay is set to 3 s.
        // There is no serve once the count has reached 2.
        if (blackMouseActivePart == 0)
        {
            blackMouseActiveTime -= 1 * Time.deltaTime;
            if (blackMouseActiveTime < 0 && pingpang1006Count < 2)
            {
                mouseAmmoObject.active = true;
                mouseAmmoObject.transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z);
                blackMouseActivePart = 1;
                blackMouseActiveTime = 3;
                mouseAmmoObject.GetComponent<Rigidbody2D>().velocity = new Vector2(-10, 0);
                panWeapon.Play("PanAttack");
                anim.Play("Attack");
            }
        }

        //チャージ演出発動
        //リンゴの移動を判定してチャージさせるオブジェクトを出現させる
        if (pingpang1006Count == 2 && reboundTarget.transform.parent.GetComponent<Rigidbody2D>().velocity.x > 0.9f && reboundTarget.transform.parent.localPosition.x < 186.09f)
        {
            // The charge effect shows only while the count is exactly 2, the returned apple moves
            // right faster than 0.9, and it is left of local x 186.09. The count test comes first,
            // so reboundTarget is read only after an apple contact has set it.
            specialObject[2].active = true;
        }
        else
        {
            specialObject[2].active = false;
        }
        // The finale runs when the count passes 2, and only once, because it requires
        // specialObject[0] to still be off. It enables that effect and the Mouse1006AppleScript on
        // [1], sets camera shakeTime to 999, vibrates the pad with 3.55, drops [4] with its
        // collider off and shows [5].
        if (pingpang1006Count > 2 && !specialObject[0].active)
        {
            specialObject[0].active = true;
            try
            {
                specialObject[1].GetComponent<Mouse1006AppleScript>().enabled = true;
            }
            catch
            {
                //No nekoScript
            }
            specialObject[3].GetComponent<CameraShakeCheck>().shakeTime = 999;
            gamePadVibrateScript.PadVibrate(3.55f);
            specialObject[4].GetComponent<BoxCollider2D>().enabled = false;
            specialObject[4].GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeRotation;
            specialObject[4].GetComponent<Rigidbody2D>().velocity = new Vector2(0, -10);
            specialObject[5].active = true;
        }
        //マウスネズミの弾リフレクター
        if (animatorStateInfo.IsName("Attack") && animatorStateInfo.normalizedTime > 1.0f)
        {
            panWeapon.Play("PanIdle");
            isPanAttac = false;
        }
        //リバウンドのチャージ構え
        if (animatorStateInfo.IsName("1006Pre") && animatorStateInfo.normalizedTime > 1.0f)
        {
            anim.Play("1006Special");
            panWeapon.gameObject.active = false;
        }
    }

    /// <summary>
    /// Public stop for the rally. The count is set far below 2, so the charge and finale stay off
    /// until the ball-off reset returns it to 0. The pan, swing flag and effect are cleared too.
    /// </summary>
    public void CancelAction1006()
    {
        pingpang1006Count = -23;
        isPanAttac = false;
        anim.Play("Idle");
        panWeapon.gameObject.active = false;
        specialObject[0].active = false;
    }

    private void Action1003()
    {
        // Two foot rays at ±0.51 test for ground edges, and four horizontal rays of length 20, at
        // centre height and 0.3 above it, look for the player on either side. The direction
        // vector's length only changes the debug line; the cast distance is the separate length
        // argument.
        Vector2 rayPos = new Vector2(transform.localPosition.x - 0.51f, transform.localPosition.y - 1.4f);
        Vector2 rayDis = Vector2.down * 0.1f;
        float rayLength = 0.15f;
        Debug.DrawRay(rayPos, rayDis, Color.red);
        RaycastHit2D raycast = Physics2D.Raycast(rayPos, rayDis, rayLength, groundLayer);
        Vector2 rayPos1 = new Vector2(transform.localPosition.x + 0.51f, transform.localPosition.y - 1.4f);
        Vector2 rayDis1 = Vector2.down * 0.1f;
        float rayLength1 = 0.15f;
        Debug.DrawRay(rayPos1, rayDis1, Color.red);
        RaycastHit2D raycast1 = Physics2D.Raycast(rayPos1, rayDis1, rayLength1, groundLayer);
        Vector2 rayPos2 = new Vector2(transform.localPosition.x - 0.3f, transform.localPosition.y);
        Vector2 rayDis2 = Vector2.left * 20;
        float rayLength2 = 20f;
        Debug.DrawRay(rayPos2, rayDis2, Color.red);
        RaycastHit2D raycast2 = Physics2D.Raycast(rayPos2, rayDis2, rayLength2, playerLayer);
        Vector2 rayPos3 = new Vector2(transform.localPosition.x + 0.3f, transform.localPosition.y);
        Vector2 rayDis3 = Vector2.right * 20;
        float rayLength3 = 20f;
        Debug.DrawRay(rayPos3, rayDis3, Color.red);
        RaycastHit2D raycast3 = Physics2D.Raycast(rayPos3, rayDis3, rayLength3, playerLayer);
        Vector2 rayPos4 = new Vector2(transform.localPosition.x - 0.3f, transform.localPosition.y + 0.3f);
        Vector2 rayDis4 = Vector2.left * 20;
        float rayLength4 = 20;
        Debug.DrawRay(rayPos4, rayDis4, Color.red);
        RaycastHit2D raycast4 = Physics2D.Raycast(rayPos4, rayDis4, rayLength4, playerLayer);
        Vector2 rayPos5 = new Vector2(transform.localPosition.x + 0.3f, transform.localPosition.y + 0.3f);
        Vector2 rayDis5 = Vector2.right * 20;
        float rayLength5 = 20;
        Debug.DrawRay(rayPos5, rayDis5, Color.red);
        RaycastHit2D raycast5 = Physics2D.Raycast(rayPos5, rayDis5, rayLength5, playerLayer);
        // Mirrors the player's jump. When the player rises and is seen by an upper ray, the mouse
        // takes the player's vertical speed plus 0.5. While the mouse is still rising in the air
        // with no player in the upper rays, it copies the player's vertical speed.
        if (playerRigidbody2D.velocity.y > 0 && (raycast4.collider != null || raycast5.collider != null))
        {
            rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, playerRigidbody2D.velocity.y + 0.5f);
        }
        else if (rigidbody2D.velocity.y > 0 && !isOnGround && raycast4.collider == null && raycast5.collider == null)
        {
            rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, playerRigidbody2D.velocity.y);
        }


        // The hurt area is switched off while the player is in any of the four rays, and back on
        // once all are clear and the mouse is alive.
        if (raycast4.collider != null || raycast5.collider != null || raycast2.collider != null || raycast3.collider != null)
        {
            mouseHurtArea.enabled = false;
        }
        else if (raycast4.collider == null && raycast5.collider == null || raycast2.collider == null && raycast3.collider == null)
        {
            if (isLife)
            {
                mouseHurtArea.enabled = true;
            }
        }

        // Grounded with either foot ray past an edge: jump at 15.
        if (isOnGround)
        {
            if (raycast.collider == null || raycast1.collider == null)
            {
                rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, 15);
            }
        }
        if (isLeftMove)
        {
            rigidbody2D.velocity = new Vector2(-moveSpeed, rigidbody2D.velocity.y);//左か右に移動
        }
        if (isRightMove)
        {
            rigidbody2D.velocity = new Vector2(moveSpeed, rigidbody2D.velocity.y);
        }
    }
    private void Action1001()
    {

        // Once the launch has slowed to 2 or less, the colliders come back and the speed wave
        // hides. The mouse then becomes a plain walker (1).
        if (!Active1001Done && rigidbody2D.velocity.y <= 2)
        {
            Active1001Done = true;

            boxCollider2D.enabled = true;
            mouseHurtArea.enabled = true;
            speedWave.active = false;
            
        }
        if (Active1001Done)
        {
            actionNumber = 1;
        }
    }

   
    private void Action1002()//push-to-jump
    {

        // Walks first, then up to two jumps are decided below. The later assignment wins, so
        // seeing the player (18) overrides a ledge jump (16) in the same frame.
        if (isLeftMove)
        {
            rigidbody2D.velocity = new Vector2(-moveSpeed, rigidbody2D.velocity.y);
        }
        if (isRightMove)
        {
            rigidbody2D.velocity = new Vector2(moveSpeed, rigidbody2D.velocity.y);
        }
        Vector2 rayPos = new Vector2(transform.localPosition.x - 0.51f, transform.localPosition.y - 1.4f);
        Vector2 rayDis = Vector2.down * 0.1f;
        float rayLength = 0.15f;
        Debug.DrawRay(rayPos, rayDis, Color.red);
        RaycastHit2D raycast = Physics2D.Raycast(rayPos, rayDis, rayLength, groundLayer);
        Vector2 rayPos1 = new Vector2(transform.localPosition.x + 0.51f, transform.localPosition.y - 1.4f);
        Vector2 rayDis1 = Vector2.down * 0.1f;
        float rayLength1 = 0.15f;
        Debug.DrawRay(rayPos1, rayDis1, Color.red);
        RaycastHit2D raycast1 = Physics2D.Raycast(rayPos1, rayDis1, rayLength1, groundLayer);

        if (isOnGround)
        {
            if (raycast.collider == null || raycast1.collider == null)//崖の場合ジャンプ
            {
                rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, 16);
            }
        }
        // Player rays are 5 units long, cast from 0.3 below the centre.
        Vector2 rayPos2 = new Vector2(transform.localPosition.x - 0.3f, transform.localPosition.y - 0.3f);
        Vector2 rayDis2 = Vector2.left * 5;
        float rayLength2 = 5f;
        Debug.DrawRay(rayPos2, rayDis2, Color.red);
        RaycastHit2D raycast2 = Physics2D.Raycast(rayPos2, rayDis2, rayLength2, playerLayer);
        Vector2 rayPos3 = new Vector2(transform.localPosition.x + 0.3f, transform.localPosition.y - 0.3f);
        Vector2 rayDis3 = Vector2.right * 5;
        float rayLength3 = 5f;
        Debug.DrawRay(rayPos3, rayDis3, Color.red);
        RaycastHit2D raycast3 = Physics2D.Raycast(rayPos3, rayDis3, rayLength3, playerLayer);
        if (isOnGround)
        {
            if (raycast2.collider != null || raycast3.collider != null)//プレイヤーを視認した時
            {
                rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, 18);
            }
        }
    }

    void Action1004()
    {
        // Counting stops at -2, where firing resets the timer to 2, giving a 4 s cycle. That is 2
        // s of waiting, then 2 s in which the marker follows the player, with the warning and
        // button from the 3 s mark, and the strike at 4 s.
        if (blackMouseActiveTime > -2)
        {
            blackMouseActiveTime -= 1f * Time.deltaTime;
        }
        if (blackMouseActiveTime <= 0)
        {
            Active1004Rocket[2].active = true;
            Active1004Rocket[2].transform.position = playerRigidbody2D.transform.position;
            if (blackMouseActiveTime < -1 && blackMouseActiveTime > -2)
            {
                Active1004Rocket[3].active = true;
                Active1004Rocket[4].GetComponent<Animator>().Play("MissilebuttonMove");
            }
        }
        if (blackMouseActiveTime <= -2)
        {

            Active1004Rocket[2].active = false;
            // The first two strikes spawn new rockets at the marker's x. Later strikes re-aim [1]
            // at the player's current x; both start from height 10.
            if (blackMouseActivePart < 2)
            {
                Instantiate(Active1004Rocket[0], new Vector3(Active1004Rocket[2].transform.position.x, 10, 0), Quaternion.identity).GetComponent<RocketSmasherVerticalScript>().Initialized(new Vector3(Active1004Rocket[2].transform.position.x, 10, 0));
                blackMouseActivePart++;
            }
            else if (blackMouseActivePart >= 2)
            {
                Active1004Rocket[1].GetComponent<RocketSmasherVerticalScript>().Initialized(new Vector3(playerRigidbody2D.transform.position.x, 10, 0));
                blackMouseActivePart++;
            }
            blackMouseActiveTime = 2;
            Active1004Rocket[3].active = false;
            Active1004Rocket[4].GetComponent<Animator>().Play("MissilebuttonIdle");



        }
    }

    /// <summary>
    /// Reacts once to lifeCheck.isLife turning false. Either block freezes X, turns off every
    /// collider, plays Defeat, clears isLife, zeroes the velocity and pushes upward with 400. The
    /// -4 block also works for a fat mouse and resets the scale Action_1F doubled; fat mice of
    /// other numbers die through Action_1F instead.
    /// </summary>
    private void DeadCheck()//毛尽きたら
    {
        if (isLife)
        {
            if (!lifeCheck.isLife && actionNumber == -4)
            {
                rigidbody2D.constraints = RigidbodyConstraints2D.FreezeRotation | RigidbodyConstraints2D.FreezePositionX;
                deadArea.enabled = false;
                mouseHurtArea.enabled = false;
                boxCollider2D.enabled = false;
                anim.Play("Defeat");
                isLife = false;
                transform.localScale = new Vector3(1, 1, 1);
                rigidbody2D.velocity = new Vector2(0, 0);
                // The velocity was just zeroed, so the force has no x part.
                rigidbody2D.AddForce(new Vector2(rigidbody2D.velocity.x, 400));
            }
            if (!lifeCheck.isLife && !isFat)
            {
                rigidbody2D.constraints = RigidbodyConstraints2D.FreezeRotation | RigidbodyConstraints2D.FreezePositionX;
                deadArea.enabled = false;
                mouseHurtArea.enabled = false;
                boxCollider2D.enabled = false;
                anim.Play("Defeat");
                isLife = false;
                rigidbody2D.velocity = new Vector2(0, 0);
                rigidbody2D.AddForce(new Vector2(rigidbody2D.velocity.x, 400));

                if (actionNumber == 1007)
                {
                    specialObject[0].active = false;
                }
                // A 1008 mouse drops its gun: the held gun is hidden, and the loose copy is
                // detached and thrown at (-4.5, 5). The apple pool is destroyed along with its
                // pooled apples.
                if (actionNumber == 1008)
                {
                    animX.gameObject.active = false;
                    targetObjects[0].active = false;
                    targetObjects[1].active = true;
                    targetObjects[1].transform.parent = null;
                    targetObjects[1].GetComponent<Rigidbody2D>().velocity = new Vector2(-4.5f, 5);
                    Destroy(appleAmmoPool);
                }
                // A 1011 mouse detaches and shows specialObject[0] and hides its pan.
                if (actionNumber == 1011)
                {
                    specialObject[0].transform.parent = null;
                    specialObject[0].active = true;
                    panWeapon.gameObject.active = false;

                }
            }
        }
    }

    /// <summary>
    /// Airborne: rising faster than 1 plays JumpUp, falling faster than 1 plays JumpDown or Dash,
    /// and between the two the current animation is kept. The grenade animator copies the main one
    /// wherever isGrenade is set.
    /// </summary>
    private void MouseAnimation()
    {
        if (!isOnGround)
        {
            if (rigidbody2D.velocity.y > 1)
            {
                if (!isFat)
                {
                    anim.Play("JumpUp");
                    if (isGrenade)
                    {
                        grenadeAnim.Play("JumpUp");
                    }
                }
                else if (isFat)
                {
                    anim.Play("FatDrop");
                }
            }
            else if (rigidbody2D.velocity.y < -1)
            {
                if (!isFat)
                {
                    if (!isDash)
                    {
                        anim.Play("JumpDown");
                        if (isGrenade)
                        {
                            grenadeAnim.Play("JumpDown");
                        }
                    }
                    else if (isDash)
                    {
                        anim.Play("Dash");
                    }
                }
                else if (isFat)
                {
                    anim.Play("FatDrop");
                }
            }
        }
        if (isOnGround)
        {

            // Grounded speed counts as moving when it exceeds the passive drift. && binds tighter
            // than ||, so !isCatch only qualifies the passiveLeftMoveSpeed comparison.
            if (Mathf.Abs(rigidbody2D.velocity.x) > (0 + passiveRightMoveSpeed) || Mathf.Abs(rigidbody2D.velocity.x) > 0 + passiveLeftMoveSpeed && !isCatch)
            {
                if (!isDash && !isAttack && isCanMove)
                {
                    if (!isFat)
                    {
                        if (isLeftMove || isRightMove)
                        {
                            if (!isHurt)
                            {
                                anim.Play("Run");
                                if (isGrenade)
                                {
                                    grenadeAnim.Play("Run");
                                }
                                try
                                {
                                    if (panWeapon != null)
                                    {
                                        panWeapon.gameObject.active = false;
                                    }
                                }
                                catch
                                {
                                    //No PanWeapon
                                }
                            }
                        }
                    }
                    else if (isFat)
                    {
                        anim.Play("FatDrop");
                    }
                }
                else if (isDash)
                {
                    anim.Play("Dash");
                }
            }
            else if (!isPanAttac)
            {
                // Nothing here plays while a pan swing is running. Otherwise -2 mice bless, an
                // attacking mouse plays Attack, and a mouse free of fat, shooting, catch, attack
                // and terminator fire plays Idle or Hurt and shows its pan.
                if (actionNumber != -2)
                {
                    if (isAttack)
                    {
                        anim.Play("Attack");
                        if (isGrenade)
                        {
                            grenadeAnim.Play("Attack");
                        }
                    }

                    if (!isFat && !isShoot && !isCatch && !isAttack && !isTerminatorShoot)
                    {
                        if (!isHurt)
                        {
                            anim.Play("Idle");
                        }
                        else if (isHurt)
                        {
                            anim.Play("Hurt");
                        }
                        // A 1008 mouse also returns its gun and animX to Idle.
                        if (actionNumber == 1008)
                        {
                            targetObjects[0].GetComponent<Animator>().Play("Idle");
                        }
                        if (isGrenade)
                        {
                            grenadeAnim.Play("Idle");
                        }
                        if (actionNumber == 1008)
                        {
                            animX.Play("Idle");
                        }
                        if (panWeapon != null)
                        {
                            panWeapon.gameObject.active = true;
                        }
                    }
                    else
                    {
                        // Fat wins over catch. A caught mouse plays Defeat without dying.
                        if (isFat)
                        {
                            anim.Play("FatDrop");
                            return;
                        }
                        else if (isCatch)
                        {
                            anim.Play("Defeat"); //疑似死亡
                            if (isGrenade)
                            {
                                grenadeAnim.Play("Defeat");
                                return;
                            }
                        }
                    }
                }
                else
                {
                    anim.Play("Bless"); //プレイヤー祈りポーズ
                }

            }

        }
    }
    private void Action__2()//お祈りの時の処理
    {
        // Plays Bless every frame; MouseAnimation also plays Bless for grounded -2 mice.
        anim.Play("Bless");
        return;
    }
    /// <summary>
    /// Walks in the flagged direction. For -1 mice it keeps deadArea off, while -4 mice leave it as
    /// it is.
    /// </summary>
    private void Action_1()
    {
        if (isLeftMove)
        {
            rigidbody2D.velocity = new Vector2(-moveSpeed, rigidbody2D.velocity.y);//左か右に移動
        }
        if (isRightMove)
        {
            rigidbody2D.velocity = new Vector2(moveSpeed, rigidbody2D.velocity.y);
        }
        //肥満状態になったときは正常に歩けないのでいらない
        if (actionNumber != -4)
        {
            deadArea.enabled = false;
        }
    }//ネル魅了中の処理
    /// <summary>
    /// Fat state each frame: doubles the scale, plays FatDrop, shows specialObject[0] if one is
    /// assigned and enables deadArea. Falling below y -10 ends life directly, without DeadCheck's
    /// collider shutdown.
    /// </summary>
    private void Action_1F()
    {
        anim.Play("FatDrop");
        transform.localScale = new Vector3(2, 2, 2);
        try 
        {           
            specialObject[0].active = true;
        }
        catch
        {
             //No Swith

        }
        deadArea.enabled = true;
        if (transform.position.y < -10)
        {
            isLife = false;
        }
    }
    private void Action9()
    {
        // While hurt or mid-shot the mouse stands still horizontally; otherwise it walks.
        if (!isHurt && !isTerminatorShoot)
        {
            if (isLeftMove)
            {
                rigidbody2D.velocity = new Vector2(-moveSpeed, rigidbody2D.velocity.y);//左か右に移動
            }
            if (isRightMove)
            {
                rigidbody2D.velocity = new Vector2(moveSpeed, rigidbody2D.velocity.y);
            }
        }
        else if (isHurt || isTerminatorShoot)
        {
            rigidbody2D.velocity = new Vector2(0, rigidbody2D.velocity.y);
        }
        // Active only after TerminatorAnimCheck has switched forms. It counts down
        // terminatorShootCD, and when that passes 0 while the attack area on targetObjects[1]
        // reports isActive, it starts AttackPre and resets the cooldown to 5 s.
        if (isTerminatorShow && !isHurt)
        {
            terminatorShootCD -= 1 * Time.deltaTime;
            if (terminatorShootCD < 0 && !isTerminatorShoot && targetObjects[1].GetComponent<TerminatorAttackAreaScript>().isActive)
            {
                terminatorShootCD = 5;
                isTerminatorShoot = true;
                anim.Play("AttackPre");
            }
        }
        // When AttackPre has played through, Attacked starts. A copy of targetObjects[0] appears 3
        // units ahead on the facing side (x − 3 for scale 1) and takes the mouse's scale so it
        // faces the same way.
        if (animatorStateInfo.IsName("AttackPre") && animatorStateInfo.normalizedTime > 1.0f)
        {
            anim.Play("Attacked");
            GameObject Ammo = Instantiate(targetObjects[0], new Vector3(transform.position.x - 3 * transform.localScale.x, transform.position.y, transform.position.z), Quaternion.identity);
            Ammo.active = true;
            Ammo.transform.localScale = transform.localScale;
        }
        // The shot lock is released after Attacked plays through, which lets walking resume.
        if (animatorStateInfo.IsName("Attacked") && animatorStateInfo.normalizedTime > 1.0f)
        {
            isTerminatorShoot = false;
        }
    }

    /// <summary>
    /// Works like Action9, adding the ledge turning of Action2 while walking and a knockback when
    /// hurt.
    /// </summary>
    private void Action10()
    {
        if (!isHurt && !isTerminatorShoot)
        {
            if (isLeftMove)
            {
                rigidbody2D.velocity = new Vector2(-moveSpeed, rigidbody2D.velocity.y);//左か右に移動
            }
            if (isRightMove)
            {
                rigidbody2D.velocity = new Vector2(moveSpeed, rigidbody2D.velocity.y);
            }
            Vector2 rayPos = new Vector2(transform.localPosition.x - 0.51f, transform.localPosition.y - 1.4f);
            Vector2 rayDis = Vector2.down * 0.2f;
            float rayLength = 0.2f;
            Debug.DrawRay(rayPos, rayDis, Color.red);
            RaycastHit2D raycast = Physics2D.Raycast(rayPos, rayDis, rayLength, groundLayer);
            Vector2 rayPos1 = new Vector2(transform.localPosition.x + 0.51f, transform.localPosition.y - 1.4f);
            Vector2 rayDis1 = Vector2.down * 0.2f;
            float rayLength1 = 0.2f;
            Debug.DrawRay(rayPos1, rayDis1, Color.red);
            RaycastHit2D raycast1 = Physics2D.Raycast(rayPos1, rayDis1, rayLength1, groundLayer); 

            // Ledge turns are tested only when the mouse is not rising, with vertical speed at
            // most 0.05.
            if (rigidbody2D.velocity.y <= 0.05f)
            {
                if (raycast.collider == null && isOnGround && isLeftMove)
                {
                    isLeftMove = false;
                    isRightMove = true;
                    transform.localScale = new Vector3(-1, 1, 1);
                }
                if (raycast1.collider == null && isOnGround && isRightMove)
                {
                    isRightMove = false;
                    isLeftMove = true;
                    transform.localScale = new Vector3(1, 1, 1);
                }
            }


        }
        else if (isTerminatorShoot)
        {
            rigidbody2D.velocity = new Vector2(0, rigidbody2D.velocity.y);
        }
        else if (isHurt)
        {
            // On the first hurt frame the mouse gets an x force of 500 away from its facing side,
            // and targetBool[0] keeps this push to once.
            if (transform.localScale.x > 0 && isHurt && !targetBool[0])
            {
                targetBool[0] = true;
                rigidbody2D.velocity = new Vector2(0, rigidbody2D.velocity.y);
                rigidbody2D.AddForce(new Vector2(500, rigidbody2D.velocity.y));
            }
            else if (transform.localScale.x < 0 && isHurt && !targetBool[0])
            {
                targetBool[0] = true;
                rigidbody2D.velocity = new Vector2(0, rigidbody2D.velocity.y);
                rigidbody2D.AddForce(new Vector2(-500, rigidbody2D.velocity.y));
            }
        }

        if (isTerminatorShow && !isHurt)
        {
            terminatorShootCD -= 1 * Time.deltaTime;
            if (terminatorShootCD < 0 && !isTerminatorShoot && targetObjects[1].GetComponent<TerminatorAttackAreaScript>().isActive)
            {
                terminatorShootCD = 5;
                isTerminatorShoot = true;
                anim.Play("AttackPre");
            }
        }
        if (animatorStateInfo.IsName("AttackPre") && animatorStateInfo.normalizedTime > 1.0f)
        {
            anim.Play("Attacked");
            GameObject Ammo = Instantiate(targetObjects[0], new Vector3(transform.position.x - 3 * transform.localScale.x, transform.position.y, transform.position.z), Quaternion.identity);
            Ammo.active = true;
            Ammo.transform.localScale = transform.localScale;
        }
        if (animatorStateInfo.IsName("Attacked") && animatorStateInfo.normalizedTime > 1.0f)
        {
            isTerminatorShoot = false;
        }
    }
    /// <summary>
    /// Plain walker; turning comes from IsWallCheck, which Update calls after it.
    /// </summary>
    private void Action1()//defaultAction
    {
        if (isLeftMove)
        {
            rigidbody2D.velocity = new Vector2(-moveSpeed, rigidbody2D.velocity.y);//左か右に移動
        }
        if (isRightMove)
        {
            rigidbody2D.velocity = new Vector2(moveSpeed, rigidbody2D.velocity.y);
        }
    }
    /// <summary>
    /// Walks and turns back at ledges. The foot ray on the side of travel (left at -0.51, right at
    /// +0.51) must miss the ground while the mouse is grounded and not rising.
    /// </summary>
    private void Action2()//defaultActionToRight
    {
        if (isLeftMove)
        {
            rigidbody2D.velocity = new Vector2(-moveSpeed, rigidbody2D.velocity.y);
        }
        if (isRightMove)
        {
            rigidbody2D.velocity = new Vector2(moveSpeed, rigidbody2D.velocity.y);
        }
        Vector2 rayPos = new Vector2(transform.localPosition.x - 0.51f, transform.localPosition.y - 1.4f);
        Vector2 rayDis = Vector2.down * 0.2f;
        float rayLength = 0.2f;
        Debug.DrawRay(rayPos, rayDis, Color.red);
        RaycastHit2D raycast = Physics2D.Raycast(rayPos, rayDis, rayLength, groundLayer);
        Vector2 rayPos1 = new Vector2(transform.localPosition.x + 0.51f, transform.localPosition.y - 1.4f);
        Vector2 rayDis1 = Vector2.down * 0.2f;
        float rayLength1 = 0.2f;
        Debug.DrawRay(rayPos1, rayDis1, Color.red);
        RaycastHit2D raycast1 = Physics2D.Raycast(rayPos1, rayDis1, rayLength1, groundLayer);

        if (rigidbody2D.velocity.y <= 0.05f)
        {
            if (raycast.collider == null && isOnGround && isLeftMove)
            {
                isLeftMove = false;
                isRightMove = true;
                transform.localScale = new Vector3(-1, 1, 1);
            }
            if (raycast1.collider == null && isOnGround && isRightMove)
            {
                isRightMove = false;
                isLeftMove = true;
                transform.localScale = new Vector3(1, 1, 1);
            }
        }
    }
    /// <summary>
    /// Walks and jumps at 15 when either foot ray loses the ground, so it leaps gaps instead of
    /// turning.
    /// </summary>
    private void Action3()
    {
        if (isLeftMove)
        {
            rigidbody2D.velocity = new Vector2(-moveSpeed, rigidbody2D.velocity.y);//左か右に移動
        }
        if (isRightMove)
        {
            rigidbody2D.velocity = new Vector2(moveSpeed, rigidbody2D.velocity.y);
        }
        Vector2 rayPos = new Vector2(transform.localPosition.x - 0.51f, transform.localPosition.y - 1.4f);
        Vector2 rayDis = Vector2.down * 0.1f;
        float rayLength = 0.15f;
        Debug.DrawRay(rayPos, rayDis, Color.red);
        RaycastHit2D raycast = Physics2D.Raycast(rayPos, rayDis, rayLength, groundLayer);
        Vector2 rayPos1 = new Vector2(transform.localPosition.x + 0.51f, transform.localPosition.y - 1.4f);
        Vector2 rayDis1 = Vector2.down * 0.1f;
        float rayLength1 = 0.15f;
        Debug.DrawRay(rayPos1, rayDis1, Color.red);
        RaycastHit2D raycast1 = Physics2D.Raycast(rayPos1, rayDis1, rayLength1, groundLayer);

        if (isOnGround)
        {
            if (raycast.collider == null || raycast1.collider == null)
            {
                rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, 15);
            }
        }
    }//前後歩き+壁認知+ジャンプ
    /// <summary>
    /// Like Action3, but it also jumps at 15 when a wall is within 1 unit at body height. It does
    /// not walk while a wall ray hits, so that jump goes straight up.
    /// </summary>
    private void Action4()
    {
        Vector2 rayPos = new Vector2(transform.localPosition.x - 0.51f, transform.localPosition.y - 1.4f);
        Vector2 rayDis = Vector2.down * 0.1f;
        float rayLength = 0.15f;
        Debug.DrawRay(rayPos, rayDis, Color.red);
        RaycastHit2D raycast = Physics2D.Raycast(rayPos, rayDis, rayLength, groundLayer);
        Vector2 rayPos1 = new Vector2(transform.localPosition.x + 0.51f, transform.localPosition.y - 1.4f);
        Vector2 rayDis1 = Vector2.down * 0.1f;
        float rayLength1 = 0.15f;
        Debug.DrawRay(rayPos1, rayDis1, Color.red);
        RaycastHit2D raycast1 = Physics2D.Raycast(rayPos1, rayDis1, rayLength1, groundLayer);
        if (isOnGround)
        {
            if (raycast.collider == null || raycast1.collider == null)
            {
                rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, 15);
            }
        }
        Vector2 rayPos2 = new Vector2(transform.localPosition.x - 0.3f, transform.localPosition.y - 0.3f);
        Vector2 rayDis2 = Vector2.left * 1;
        float rayLength2 = 1f;
        Debug.DrawRay(rayPos2, rayDis2, Color.red);
        RaycastHit2D raycast2 = Physics2D.Raycast(rayPos2, rayDis2, rayLength2, groundLayer);
        Vector2 rayPos3 = new Vector2(transform.localPosition.x + 0.3f, transform.localPosition.y - 0.3f);
        Vector2 rayDis3 = Vector2.right * 1;
        float rayLength3 = 1f;
        Debug.DrawRay(rayPos3, rayDis3, Color.red);
        RaycastHit2D raycast3 = Physics2D.Raycast(rayPos3, rayDis3, rayLength3, groundLayer);
        if (isOnGround)
        {
            if (raycast2.collider != null || raycast3.collider != null)
            {
                rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, 15);
            }
        }
        if (raycast2.collider == null && raycast3.collider == null)
        {
            if (isLeftMove)
            {
                rigidbody2D.velocity = new Vector2(-moveSpeed, rigidbody2D.velocity.y);//左か右に移動
            }
            if (isRightMove)
            {
                rigidbody2D.velocity = new Vector2(moveSpeed, rigidbody2D.velocity.y);
            }
        }
    }//少し警戒出来る前後歩き+壁認知+ジャンプ
    /// <summary>
    /// Hops in place: JumpTime starts at 1 and falls at 0.3 per second, giving an upward force of
    /// 1000 about every 3.3 s. The force's x part is the current x velocity.
    /// </summary>
    private void Action5()
    {
        JumpTime -= 0.3f * Time.deltaTime;
        if (JumpTime < 0)
        {
            JumpTime = 1;
            rigidbody2D.AddForce(new Vector2(rigidbody2D.velocity.x, 1000));
        }
    }
    /// <summary>
    /// Walks to cheesePosition with a 0.1 unit dead zone, facing the way it moves and showing
    /// cheeseSign until it arrives.
    /// </summary>
    private void Action6()
    {
        JumpTime -= 0.3f * Time.deltaTime;
        if (transform.position.x > cheesePosition.x && Mathf.Abs(transform.position.x - cheesePosition.x) > 0.1f)
        {
            isLeftMove = true;
            isRightMove = false;
            transform.localScale = new Vector3(1, 1, 1);
            cheeseSign.active = true;
        }
        else if (transform.position.x < cheesePosition.x && Mathf.Abs(transform.position.x - cheesePosition.x) > 0.1f)
        {
            isLeftMove = false;
            isRightMove = true;
            transform.localScale = new Vector3(-1, 1, 1);
            cheeseSign.active = true;
        }
        if(Mathf.Abs(transform.position.x - cheesePosition.x) < 0.1f)
        {
            isLeftMove = false;
            isRightMove = false;
                rigidbody2D.velocity = new Vector2(0,rigidbody2D.velocity.y);
            cheeseSign.active = false;

            }
        if (isLeftMove)
        {
            rigidbody2D.velocity = new Vector2(-moveSpeed, rigidbody2D.velocity.y);//左か右に移動
        }
        if (isRightMove)
        {
            rigidbody2D.velocity = new Vector2(moveSpeed, rigidbody2D.velocity.y);
        }
        // Two upward rays of 3 units, at ±1 from the centre, look for a platform above the facing
        // side. If one is found while the mouse is grounded, not above the cheese and JumpTime is
        // spent, it jumps with force 1000 and waits about 0.67 s before the next jump.
        Vector2 rayPos2 = new Vector2(transform.localPosition.x - 1, transform.localPosition.y + 0);
        Vector2 rayDis2 = Vector2.up * 3;
        float rayLength2 = 3f;
        Debug.DrawRay(rayPos2, rayDis2, Color.green);
        RaycastHit2D raycast2 = Physics2D.Raycast(rayPos2, rayDis2, rayLength2, groundLayer);
        Vector2 rayPos3 = new Vector2(transform.localPosition.x + 1, transform.localPosition.y);
        Vector2 rayDis3 = Vector2.up * 3;
        float rayLength3 = 3f;
        Debug.DrawRay(rayPos3, rayDis3, Color.green);
        RaycastHit2D raycast3 = Physics2D.Raycast(rayPos3, rayDis3, rayLength3, groundLayer);
        if (raycast2.collider != null && transform.localScale.x >= 1 && transform.position.y <= cheesePosition.y && isOnGround && JumpTime < 0)
        {
            JumpTime = 0.2f;
            rigidbody2D.AddForce(new Vector2(rigidbody2D.velocity.x, 1000));
        }
        if (raycast3.collider != null && transform.localScale.x <= -1 && transform.position.y <= cheesePosition.y && isOnGround && JumpTime < 0)
        {
            JumpTime = 0.2f;
            rigidbody2D.AddForce(new Vector2(rigidbody2D.velocity.x, 1000));
        }
    }
    /// <summary>
    /// Turns toward the player on every call, then walks if isCanMove allows it.
    /// </summary>
    private void Action7()//手榴弾ネズミ
    {
        if (transform.position.x < playerRigidbody2D.transform.position.x)
        {
            isRightMove = true;
            isLeftMove = false;
            transform.localScale = new Vector3(-1, 1, 1);
        }
        else
        {
            isRightMove = false;
            isLeftMove = true;
            transform.localScale = new Vector3(1, 1, 1);
        }
        if (isLeftMove && isCanMove)
        {
            rigidbody2D.velocity = new Vector2(-moveSpeed, rigidbody2D.velocity.y);//左か右に移動
        }
        if (isRightMove && isCanMove)
        {
            rigidbody2D.velocity = new Vector2(moveSpeed, rigidbody2D.velocity.y);
        }
        // Attack cycle: the sign shows during the last second of blackMouseActiveTime. At 0, if
        // the player is less than 4.5 units above, within 10 units horizontally and on the facing
        // side, the mouse freezes X, attacks and resets the timer to 8 s. The timer keeps falling
        // even when isCanAttack is false.
        blackMouseActiveTime -= 1f * Time.deltaTime;
        if (isCanAttack)
        {

            if (blackMouseActiveTime <= 1 && blackMouseActiveTime > 0)
            {
                sign.active = true;
            }
            if (blackMouseActiveTime <= 0 && transform.position.y + 4.5f - playerRigidbody2D.transform.position.y > 0 && Mathf.Abs(transform.position.x - playerRigidbody2D.transform.position.x) < 10)
            {
                if ((isLeftMove && transform.position.x - playerRigidbody2D.transform.position.x > 0 || isRightMove && transform.position.x - playerRigidbody2D.transform.position.x < 0))
                {
                    sign.active = false;
                    blackMouseActiveTime = 8;
                    isAttack = true;
                    rigidbody2D.constraints = RigidbodyConstraints2D.FreezeRotation | RigidbodyConstraints2D.FreezePositionX;
                }
            }


            // Between 50% and 90% of Attack, one grenade is thrown per attack, latched by isThrow.
            // It starts one unit ahead and 0.5 lower, rises at 0.75 times the horizontal gap and
            // is tweened to the player's x over 1.5 s; a gap of 8 gives an upward speed of 6.
            if (animatorStateInfo.IsName("Attack") && animatorStateInfo.normalizedTime > 0.5f && animatorStateInfo.normalizedTime < 0.9f && !isThrow)
            {
                GameObject Ammo = Instantiate(appleAmmoGroup[0], new Vector3(transform.position.x - transform.localScale.x, transform.position.y - 0.5f, 0), Quaternion.identity);
                Ammo.GetComponent<Rigidbody2D>().velocity = new Vector2(0, Mathf.Abs((transform.position.x - playerRigidbody2D.transform.position.x)) * 0.75f);
                Ammo.transform.DOMoveX(playerRigidbody2D.transform.position.x, 1.5f);
                isThrow = true;
            }
            // Once Attack finishes, the latches clear and X is unfrozen.
            if (animatorStateInfo.IsName("Attack") && animatorStateInfo.normalizedTime > 1.0f)
            {
                isAttack = false;
                isThrow = false;
                anim.Play("Idle");
                rigidbody2D.constraints = RigidbodyConstraints2D.FreezeRotation;
            }
        }
    }
    /// <summary>
    /// Same cycle as Action7, but without turning toward the player, so it attacks only when its
    /// walking direction faces the player. The thrown object gets appleScript action 2 or 3 by
    /// facing instead of a tween.
    /// </summary>
    private void Action8()//Mouseグレネード
    {
        if (isLeftMove && isCanMove)
        {
            rigidbody2D.velocity = new Vector2(-moveSpeed, rigidbody2D.velocity.y);//左か右に移動
        }
        if (isRightMove && isCanMove)
        {
            rigidbody2D.velocity = new Vector2(moveSpeed, rigidbody2D.velocity.y);
        }
        blackMouseActiveTime -= 1f * Time.deltaTime;
        if (blackMouseActiveTime > 0 && blackMouseActiveTime <= 1)
        {
            sign.active = true;
        }
        if (blackMouseActiveTime <= 0 && transform.position.y + 4.5f - playerRigidbody2D.transform.position.y > 0 && Mathf.Abs(transform.position.x - playerRigidbody2D.transform.position.x) < 10)
        {
            if ((isLeftMove && transform.position.x - playerRigidbody2D.transform.position.x > 0 || isRightMove && transform.position.x - playerRigidbody2D.transform.position.x < 0))
            {
                sign.active = false;
                blackMouseActiveTime = 8;
                isAttack = true;
                rigidbody2D.constraints = RigidbodyConstraints2D.FreezeRotation | RigidbodyConstraints2D.FreezePositionX;
            }
        }


        if (animatorStateInfo.IsName("Attack") && animatorStateInfo.normalizedTime > 0.45f && animatorStateInfo.normalizedTime < 0.9f && !isThrow)
        {
            GameObject Ammo = Instantiate(appleAmmoGroup[0], new Vector3(transform.position.x - transform.localScale.x, transform.position.y + 0.4f, 0), Quaternion.identity);
            if (transform.localScale.x < 0)
            {
                Ammo.GetComponent<appleScript>().actionNumber = 3;
            }
            else if (transform.localScale.x > 0)
            {
                Ammo.GetComponent<appleScript>().actionNumber = 2;
            }
            isThrow = true;
        }
        if (animatorStateInfo.IsName("Attack") && animatorStateInfo.normalizedTime > 1.0f)
        {
            isAttack = false;
            isThrow = false;
            anim.Play("Idle");
            rigidbody2D.constraints = RigidbodyConstraints2D.FreezeRotation;
        }
    }

    /// <summary>
    /// Two 0.6-unit rays, cast from 0.4 left and right of the centre and 0.7 below it, look for
    /// groundLayer walls. The mouse turns only when it is heading into the wall that was found.
    /// </summary>
    private void IsWallCheck()//壁があるかないか
    {
        Vector2 rayPos = new Vector2(transform.position.x - 0.4f, transform.position.y - 0.7f);
        Vector2 rayDis = Vector2.left * 0.6f;
        float rayLength = 0.6f;
        Debug.DrawRay(rayPos, rayDis, Color.red);
        RaycastHit2D raycast = Physics2D.Raycast(rayPos, rayDis, rayLength, groundLayer);
        Vector2 rayPos1 = new Vector2(transform.position.x + 0.4f, transform.position.y - 0.7f);
        Vector2 rayDis1 = Vector2.right * 0.6f;
        float rayLength1 = 0.6f;
        Debug.DrawRay(rayPos1, rayDis1, Color.red);
        RaycastHit2D raycast1 = Physics2D.Raycast(rayPos1, rayDis1, rayLength1, groundLayer);
        if (raycast.collider != null)
        {
            if (isLeftMove)
            {
                isLeftMove = false;
                isRightMove = true;
                transform.localScale = new Vector3(-1, 1, 1);
            }
        }
        if (raycast1.collider != null)
        {
            if (isRightMove)
            {
                isRightMove = false;
                isLeftMove = true;
                transform.localScale = new Vector3(1, 1, 1);
            }
        }
    }//左右の壁で折り返す処理
    /// <summary>
    /// Grounded when any of three downward 0.15-unit rays hits groundLayer; they start 1.4 below
    /// the centre at x offsets 0 and ±0.475. The upward ray is drawn for debugging only.
    /// </summary>
    private void IsGroundCheck()
    {
        Vector2 rayPos2 = new Vector2(transform.position.x - 0.4f, transform.position.y + 1.4f);
        Vector2 rayDis2 = Vector2.up * 0.1f;
        Debug.DrawRay(rayPos2, rayDis2, Color.red);
        Vector2 rayPos = new Vector2(transform.position.x, transform.position.y - 1.4f);
        Vector2 rayDis = Vector2.down * 0.15f;
        float rayLength = 0.15f;
        Debug.DrawRay(rayPos, rayDis, Color.red);
        RaycastHit2D raycast = Physics2D.Raycast(rayPos, rayDis, rayLength, groundLayer);
        Vector2 rayPos1 = new Vector2(transform.position.x - 0.475f, transform.position.y - 1.4f);
        Vector2 rayDis1 = Vector2.down * 0.15f;
        float rayLength1 = 0.15f;
        Debug.DrawRay(rayPos1, rayDis1, Color.red);
        RaycastHit2D raycast1 = Physics2D.Raycast(rayPos1, rayDis1, rayLength1, groundLayer);
        Vector2 rayPos2_1 = new Vector2(transform.position.x + 0.475f, transform.position.y - 1.4f);
        Vector2 rayDis2_2 = Vector2.down * 0.15f;
        float rayLength2 = 0.15f;
        Debug.DrawRay(rayPos2_1, rayDis2_2, Color.red);
        RaycastHit2D raycast2 = Physics2D.Raycast(rayPos2_1, rayDis2_2, rayLength2, groundLayer);
        if (raycast.collider == null && raycast1.collider == null && raycast2.collider == null)
        {
            isOnGround = false;
        }
        else if (raycast.collider != null || raycast1.collider != null || raycast2.collider != null)
        {
            isOnGround = true;
        }
    }//ネズミ接地処理

    /// <summary>
    /// Warning icon. Besides 1007, behaviours 7, 8, 1008 and 1013 also toggle it before their
    /// attacks.
    /// </summary>
    [SerializeField]
    GameObject sign; //1007で使用
    [SerializeField]
    bool signBefore = false; //1007で使用起動中か
    [SerializeField]
    GameObject angrySign; //1007で使用怒っているサイン
    /// <summary>
    /// One-shot latches; [0] limits the 10 knockback, the 1010 ending and the 1014 jump to once
    /// each.
    /// </summary>
    [SerializeField]
    bool[] targetBool; //いろいろ
    /// <summary>
    /// Holds the two shot timers of the 1013 behaviour.
    /// </summary>
    [SerializeField]
    float[] targetFloat; //いろいろ
    /// <summary>
    /// Per behaviour: for 1008 the held gun [0] and dropped gun [1]; for 9 and 10 the bullet
    /// template [0] and attack area [1]; for 1010 a sound at [0]; for 1014 the jump point [0].
    /// </summary>
    [SerializeField]
    GameObject[] targetObjects; //いろいろ

    /// <summary>
    /// Only 1013 mice go inactive when leaving the zone. Update then stops calling Action1013, so
    /// its timers pause until the mouse re-enters.
    /// </summary>
    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.transform.name == "IsEnemyActiveZone" && actionNumber == 1013)
        {
            isActive = false;
        }
    }

    /// <summary>
    /// Set in Start, for 1006 mice only.
    /// </summary>
    GamePadVibrateScript gamePadVibrateScript;//ゲームパッド振動制御
 
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.transform.name == "IsEnemyActiveZone")//活性化
        {
            // On first entry, a 1008 mouse shows the sign and starts its burst cycle after 1.5 s.
            // The !isActive guard stops a re-entry from scheduling a second cycle.
            if (actionNumber == 1008 && !isActive)
            {
                try
                {
                    sign.active = true;
                }
                catch
                {
                    //No SignObject
                }
                Invoke("Action1008Pre", 1.5f);
                isActive = true;
            }
            if (actionNumber == 1013 && !isActive)
            {
                isActive = true;
            }
            // Every mouse becomes active on entering the zone, whatever its number.
            isActive = true;
        }

        // A FireBall kills through lifeCheck, and DeadCheck does the rest in the next Update.
        if (collision.transform.name == "FireBall")
        {
            lifeCheck.isLife = false;
        }
        if (collision.transform.name == "appleCheck")
        {
            // Apple contact on a pan mouse. Before the count reaches 2, the pan swings and
            // ReboundApple sends the apple back 0.1 s later. From 2 on, the 1006 mouse stops the
            // apple dead, adds to the count and takes its charge stance.
            if (actionNumber == 1005 || actionNumber == 1006)
            {
                isPanAttac = true; //リバウンドさせたいのでパンで攻撃中かどうかを判定
                reboundTarget = collision;
                if (actionNumber == 1005 || (actionNumber == 1006 && pingpang1006Count < 2))
                {
                    panWeapon.Play("PanAttack");
                    anim.Play("Attack");
                    Invoke("ReboundApple", 0.1f); //遅延リバウンド処理
                }
                else
                {
                    reboundTarget.transform.parent.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
                    pingpang1006Count++;
                    panWeapon.Play("1006PrePan");
                    anim.Play("1006Pre");
                }

                // Counts a return when the apple arrives moving right, at most once per 0.3 s. The
                // velocity is read before the delayed rebound flips it. In the stopping branch the
                // apple's speed is already zero, so only that branch's own increment applies.
                if (actionNumber == 1006 && collision.transform.parent.GetComponent<Rigidbody2D>().velocity.x > 0 && pingpang1006CDTIme < 0)
                {
                    pingpang1006CDTIme = 0.3f;
                    pingpang1006Count++;
                    print(pingpang1006Count);
                }
            }
        }
        // A float cube launches the mouse upward at 14 and marks it airborne until the next ground
        // check.
        if (collision.gameObject.name == "floatCubeEffect" || collision.gameObject.name == "floatCubeEffect(Clone)")
        {
            rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x, 14);
            isOnGround = false;
        }

        // When a -1 mouse is in the player's attack zone, specialObject[1] is placed 0.5 below the
        // player and shown. The try/catch covers that object being missing.
        if (collision.name == "NellAttackZone" && actionNumber == -1)
        {
            try
            {
                specialObject[1].transform.position = new Vector3(playerRigidbody2D.transform.position.x, playerRigidbody2D.transform.position.y - 0.5f, playerRigidbody2D.transform.position.z);
                specialObject[1].active = true;
            }
            catch
            {
                //spectialObject is not Nell Cheese after cutscene
            }
        }
    }
    /// <summary>
    /// Sends the apple's parent body away from the mouse at its current horizontal speed, keeping
    /// its vertical speed. An apple at exactly the same x keeps its velocity. Either way, it is
    /// then flagged as an enemy attack.
    /// </summary>
    private void ReboundApple()
    {
        if (reboundTarget.transform.position.x < transform.position.x)
        {
            reboundTarget.transform.parent.GetComponent<Rigidbody2D>().velocity = new Vector2(Mathf.Abs(reboundTarget.transform.parent.GetComponent<Rigidbody2D>().velocity.x) * -1, reboundTarget.transform.parent.GetComponent<Rigidbody2D>().velocity.y);
        }
        if (reboundTarget.transform.position.x > transform.position.x)
        {
            reboundTarget.transform.parent.GetComponent<Rigidbody2D>().velocity = new Vector2(Mathf.Abs(reboundTarget.transform.parent.GetComponent<Rigidbody2D>().velocity.x), reboundTarget.transform.parent.GetComponent<Rigidbody2D>().velocity.y);
        }
        reboundTarget.transform.parent.GetComponent<appleScript>().isEnemyAttack = true;
    }
}
