/*
 * Drives an enemy that starts acting after it enters a trigger named IsEnemyActiveZone, then
 * follows one of two modes chosen by actionNumber. In mode 1 it dashes at the player again and
 * again. In mode 2 it strikes at close range and switches to dashing when the player is more than
 * 6 units away. Each Update runs the mode, then hurt handling fed by lifeCheck, then sets the dash
 * hit areas, runs defeat, and swaps which animators show during a dash. The isCatch flag is shared
 * with the child StaffBullCatchScript, which sets it on a catch and releases the held object when
 * Action1 clears it at the start of braking.
 */
using UnityEngine;

public class StaffEnemyBullScript : MonoBehaviour
{
    public int actionNumber;//移动方式选择
    private Rigidbody2D rigidbody2D;
    public bool isOnGround;//是否在地面上
    [SerializeField] private bool isRightMove;//是否右移
    public bool isLeftMove = true;//是否左移
    private AnimatorStateInfo animatorStateInfo;//动画状态
    public Animator anim;
    public Animator animHead;
    public Animator animCatch;
    [SerializeField] private float animFlashCDTime;//动画闪烁间隔
    [SerializeField] private bool isAnimFlash;//是否开始动画闪烁

    [SerializeField] private bool isNeedActive = true;//是否需要激活才会开始行为
    public bool isActive;//是否激活
    [SerializeField] private bool isCanAttack = true;//是否可以进行攻击
    public bool isLife = true;//是否存活

    public IsLifeCheck lifeCheck;//血量状态判断
    public LayerMask groundLayer;//地面图层
    public LayerMask playerLayer;//玩家图层
    [SerializeField] private bool isAttacking;//是否正在攻击
    [SerializeField] private float attackdistance;//攻击距离
    [SerializeField] private GameObject attackArea;
    [SerializeField] private GameObject dashAttackArea;
    [SerializeField] private GameObject bodyAttackArea;//身体判定区
    [SerializeField] private GameObject hurtArea;//被攻击区域
    
    public Rigidbody2D playerRigidbody2D;
    [SerializeField] private float moveSpeed;
    public bool isHurt;
    [SerializeField] private bool isHurted;
    [SerializeField] private AudioSource hurtSound;
    [SerializeField] private bool isAlopecia;//展示不带头发的动作
    public bool isDash;
    public bool isCatch;
    public bool isStrike;
    [SerializeField] private bool isStopMove;

    [SerializeField] private GameObject stepObj;

    /// <summary>
    /// timeCount needs at least four slots. Slot 0 counts down to the next dash trigger and resets
    /// to 1 s. Slot 1 is a 0/1 guard so only one brake timer is scheduled per dash. Slot 2 is the
    /// 1.5 s strike cooldown. Slot 3 is the 0.1 s delay before a strike starts to slow.
    /// </summary>
    [SerializeField] float[] timeCount;
    [SerializeField] GameObject[] tarObjects;

    void Start()
    {
        rigidbody2D = GetComponent<Rigidbody2D>();
        // Needs a scene object named Nell with a Rigidbody2D, because the facing and distance
        // checks read its position.
        playerRigidbody2D = GameObject.Find("Nell").GetComponent<Rigidbody2D>();
    }

    void Update()
    {
        animatorStateInfo = anim.GetCurrentAnimatorStateInfo(0);
        if (isLife)
        {
            if (isActive)
            {
                // Behaviour pauses while hurt, but HurtCheck and HurtAnimCheck still run so the
                // hurt sequence can finish and clear isHurt.
                if (!isHurt)
                {
                    if (actionNumber == 1)
                    {
                        Action1();
                    }
                    if (actionNumber == 2)
                    {
                        Action2();
                    }

                    DashAnimCheck();
                }

                HurtCheck();
                HurtAnimCheck();
            }

            // Runs even before activation, so the dash colliders follow isDash every frame while
            // alive.
            DashAttackAreaCheck();
        }

        // Called even after isLife turns false, so the defeat clip, blinking and destruction can
        // proceed.
        Defeat();

        // During a dash, either the body and head are shown and the catch animator is hidden by
        // zero scale, or the reverse while a catch is held. Outside a dash the scales keep
        // whatever was last set.
        if (isDash && !isCatch)
        {
            anim.transform.localScale = new Vector3(1, 1, 1);
            animHead.transform.localScale = new Vector3(1, 1, 1);
            animCatch.transform.localScale = new Vector3(0, 0, 0);
        }
        else if (isDash && isCatch)
        {
            anim.transform.localScale = new Vector3(0, 0, 0);
            animHead.transform.localScale = new Vector3(0, 0, 0);
            animCatch.transform.localScale = new Vector3(1, 1, 1);
        }
    }

    private void DashAttackAreaCheck()
    {
        // Only while the dash is moving are the dash collider, attack area and step edge collider
        // on and the body area off. Braking or idling reverses this.
        if (isDash && !isStopMove)
        {
            dashAttackArea.GetComponent<BoxCollider2D>().enabled = true;
            attackArea.active = true;
            bodyAttackArea.active = false;
            stepObj.GetComponent<EdgeCollider2D>().enabled = true;
        }
        else
        {
            dashAttackArea.GetComponent<BoxCollider2D>().enabled = false;
            attackArea.active = false;
            bodyAttackArea.active = true;
            stepObj.GetComponent<EdgeCollider2D>().enabled = false;
        }
    }

    private void DashAnimCheck()
    {
        if (isDash)
        {
            if (!isStopMove)
            {
                if (!isAlopecia)
                {
                    anim.Play("Dash");
                    animHead.Play("DashHead");
                    animCatch.Play("Catch");
                }
                else
                {
                    anim.Play("DashX");
                    animHead.Play("DashHeadX");
                    animCatch.Play("CatchX");
                }
            }
            else if (isStopMove)
            {
                if (!isAlopecia)
                {
                    // Chooses the skid clip from the player's side and the facing scale. For
                    // example, enemy right of the player with scale x 1 plays Skid2, with scale x
                    // -1 plays Skid. Equal x positions leave the current clip running.
                    if (transform.position.x - playerRigidbody2D.transform.position.x > 0)
                    {
                        if (transform.localScale.x > 0) { anim.Play("Skid2"); }
                        else if (transform.localScale.x < 0) { anim.Play("Skid"); }
                    }
                    else if (transform.position.x - playerRigidbody2D.transform.position.x < 0)
                    {
                        if (transform.localScale.x < 0) {anim.Play("Skid2");}
                        else if (transform.localScale.x > 0) {anim.Play("Skid");}
                    }

                    animHead.Play("None");
                    animCatch.Play("None");
                }
                else
                {
                    if (transform.position.x - playerRigidbody2D.transform.position.x > 0)
                    {
                        if (transform.localScale.x > 0) { anim.Play("Skid2X"); }
                        else if (transform.localScale.x < 0) { anim.Play("SkidX"); }
                    }
                    else if (transform.position.x - playerRigidbody2D.transform.position.x < 0)
                    {
                        if (transform.localScale.x < 0) {anim.Play("Skid2X");}
                        else if (transform.localScale.x > 0) {anim.Play("SkidX");}
                    }

                    animHead.Play("None");
                    animCatch.Play("None");
                }
            }
        }
    }

    private void Action2()
    {
        if (!isHurt && !isHurted && !isStrike && !isDash && !isCatch)
        {
            if (!isAlopecia)
            {
                anim.Play("Idle");
            }
            else
            {
                anim.Play("IdleX");
            }
        }
        
        // Once slot 3 has run out, the strike keeps 95% of its horizontal speed each frame until
        // it drops under 0.1, then stops and idles. From 16 that takes about 99 frames, so the
        // length depends on frame rate.
        if (timeCount[3] < 0 && isStrike && !isDash)
        {
            rigidbody2D.velocity = new Vector2(rigidbody2D.velocity.x * 0.95f, rigidbody2D.velocity.y);
            if (Mathf.Abs(rigidbody2D.velocity.x) < 0.1f)
            {
                isStrike = false;
                rigidbody2D.velocity = new Vector2(0, rigidbody2D.velocity.y);
                if (!isAlopecia)
                {
                    anim.Play("Idle");
                }
                else
                {
                    anim.Play("IdleX");
                }
            }
        }
        
        timeCount[2] -= 1f * Time.deltaTime;
        timeCount[3] -= 1f * Time.deltaTime;
        
        // Beyond 6 units, or while a dash is still going, this mode hands over to Action1. The
        // dash countdown in slot 0 only ticks on those frames.
        if (Mathf.Abs(transform.position.x - playerRigidbody2D.transform.position.x) > 6 || isDash)
        {
            Action1();
        }
        else
        {
            if (!isStrike && timeCount[2] < 0)
            {
                timeCount[2] = 1.5f;
                timeCount[3] = 0.1f;
                // A strike lunges the way the enemy faces: scale x 1 gives -16, scale x -1 gives
                // 16. A zero scale would leave velocity unchanged but still mark a strike.
                if (transform.localScale.x > 0)
                {
                    rigidbody2D.velocity = new Vector2(-16, rigidbody2D.velocity.y);
                }
                else if (transform.localScale.x < 0)
                {
                    rigidbody2D.velocity = new Vector2(16, rigidbody2D.velocity.y);
                }

                isStrike = true;
                if (!isAlopecia)
                {
                    anim.Play("Strike");
                }
                else
                {
                    anim.Play("StrikeX");
                }
            }

            // Turning toward the player happens only between strikes, so a strike keeps its
            // direction.
            if (!isStrike && !isDash)
            {
                if (transform.position.x - playerRigidbody2D.transform.position.x > 0)
                {
                    isLeftMove = true;
                    transform.localScale = new Vector3(1, 1, 1);
                }
                else
                {
                    isLeftMove = false;
                    transform.localScale = new Vector3(-1, 1, 1);
                }
            }
        }
    }
    private void Action1()
    {
        if (isActive)
        {
            timeCount[0] -= 1f * Time.deltaTime;
            // Each time the 1 s countdown runs out, a dash starts or goes on. The slot 1 guard
            // schedules StopMoveStatus 2.3 s later only if no brake timer is already pending.
            if (timeCount[0] < 0)
            {
                timeCount[0] = 1f;
                isDash = true;
                if (timeCount[1] == 0)
                {
                    timeCount[1] = 1f;
                    Invoke("StopMoveStatus", 2.3f);
                }
            }
            
            // Braking moves moveSpeed back toward zero at 12 per second while the velocity stays
            // capped at 10 and vertical velocity is held at 0. From -10 it crosses zero after
            // about 0.83 s. The enemy then turns around if it has passed the player, and slot 1
            // resets. Mode 2 ends the dash here, while mode 1 keeps isDash and speeds up again.
            if (isStopMove && isDash)
            {
                // Clearing isCatch here is the signal for StaffBullCatchScript to release its held
                // object as braking begins.
                isCatch = false;
                if (isLeftMove)
                {
                    moveSpeed += 12 * Time.deltaTime;
                    rigidbody2D.velocity = new Vector2(Mathf.Max(-10, moveSpeed), 0);
                    if (moveSpeed > 0)
                    {
                        isStopMove = false;
                        if (transform.position.x - playerRigidbody2D.transform.position.x < 0)
                        {
                            isLeftMove = false;
                            transform.localScale = new Vector3(-1, 1, 1);
                        }
                        timeCount[1] = 0;
                        if (actionNumber == 2)
                        {
                            isDash = false;
                        }
                    }
                }
                else if (!isLeftMove)
                {
                    rigidbody2D.velocity = new Vector2(Mathf.Min(moveSpeed, 10), 0);
                    moveSpeed -= 12 * Time.deltaTime;
                    if (moveSpeed < 0)
                    {
                        isStopMove = false;
                        if (transform.position.x - playerRigidbody2D.transform.position.x >= 0)
                        {
                            isLeftMove = true;
                            transform.localScale = new Vector3(1, 1, 1);
                        }
                        timeCount[1] = 0;
                        if (actionNumber == 2)
                        {
                            isDash = false;
                        }
                    }
                }
            }

            // Speeding up adds 6 per second in the facing direction, capped at 10. From rest it
            // reaches full speed after about 1.67 s, until StopMoveStatus switches to braking.
            if (!isStopMove && isDash)
            {
                if (isLeftMove)
                {
                    rigidbody2D.velocity = new Vector2(Mathf.Max(-10, moveSpeed), 0);
                    moveSpeed -= 6 * Time.deltaTime;
                    if (moveSpeed < -10)
                    {
                        moveSpeed = -10;
                    }
                }

                if (!isLeftMove)
                {
                    rigidbody2D.velocity = new Vector2(Mathf.Min(moveSpeed, 10), 0);
                    moveSpeed += 6 * Time.deltaTime;
                    if (moveSpeed > 10)
                    {
                        moveSpeed = 10;
                    }
                }
            }

            // Between dashes the enemy faces the player and idles with the head and catch
            // animators blank.
            if (!isDash)
            {
                if (transform.position.x - playerRigidbody2D.transform.position.x > 0)
                {
                    isLeftMove = true;
                    transform.localScale = new Vector3(1, 1, 1);
                }
                else
                {
                    isLeftMove = false;
                    transform.localScale = new Vector3(-1, 1, 1);
                }
                if (!isAlopecia)
                {
                    anim.Play("Idle");
                    animHead.Play("None");
                    animCatch.Play("None");
                }
                else
                {
                    anim.Play("IdleX");
                    animHead.Play("None");
                    animCatch.Play("None");
                }
            }
        }
    }
    private void StopMoveStatus()
    {
        isStopMove = true;
    }
    
    private void HurtCheck()
    {
        // lifeCheck.isHurt is a one-shot signal, cleared below once handled. The first hit cancels
        // any dash, strike and pending brake timer, and resets moveSpeed so the next dash starts
        // from rest.
        if (lifeCheck.isHurt)
        {
            if (!isHurt)
            {
                isHurt = true;
                isDash = false;
                isStopMove = false;
                isStrike = false;
                rigidbody2D.velocity = new Vector2(0, 0);
                // Without cancelling, a leftover StopMoveStatus would mark braking right after
                // recovery and skew the next dash.
                CancelInvoke("StopMoveStatus");
                timeCount[1] = 0;
                moveSpeed = 0;
                
                animHead.Play("None");
                animCatch.Play("None");
                anim.transform.localScale = new Vector3(1, 1, 1);
                animHead.transform.localScale = new Vector3(1, 1, 1);
                animCatch.transform.localScale = new Vector3(0, 0, 0);
            }
            
            lifeCheck.isHurt = false;
            //受攻击音效
            if (!animatorStateInfo.IsName("Hurt"))
            {
                // animatorStateInfo was sampled at the start of this Update, so the sound is
                // skipped if Hurt was already the current clip then.
                hurtSound.Play();
            }

            isAttacking = false;
            // Clearing isHurted makes HurtAnimCheck replay Hurt on a repeat hit, even partway
            // through Hurted.
            isHurted = false;
        }

        if (!lifeCheck.isLife)
        {
            isLife = false;
        }
    }

    private void HurtAnimCheck()
    {
        //受击动画
        if (isHurt && !isHurted)
        {
            // Hurt is requested each frame until it has played past its end (normalizedTime over
            // 1). Then Hurted plays, and when Hurted finishes, isHurt clears and Update resumes
            // the behaviour.
            anim.Play("Hurt");
        }
        if (animatorStateInfo.IsName("Hurt") && animatorStateInfo.normalizedTime > 1)
        {
            isHurted = true;
            anim.Play("Hurted");
            lifeCheck.isHurt = false;
        }
        //检测收击动画是否播放完毕
        if (animatorStateInfo.IsName("Hurted") && animatorStateInfo.normalizedTime > 1)
        {
            isHurt = false;
            isCanAttack = true;
            isHurted = false;
        }
    }
    
    private void Defeat()
    {
        if (!isLife)
        {
            // Death disables every hit area at once. After the Defeat clip completes, the object
            // is set to be destroyed 2 s later and starts blinking.
            anim.Play("Defeat");
            animHead.Play("None");
            animCatch.Play("None");
            attackArea.active = false;
            bodyAttackArea.active = false;
            hurtArea.active = false;
            if (animatorStateInfo.IsName("Defeat") && animatorStateInfo.normalizedTime > 1)
            {
                isAnimFlash = true;
                Destroy(gameObject,2);
            }
        }
        
        if (isAnimFlash)
        {
            animFlashCDTime -= 1f * Time.deltaTime;
            if (animFlashCDTime < 0)
            {
                // Blinking flips the body animator's scale between exactly 1 and 0. Any other x
                // value would stop the toggle.
                if (anim.transform.localScale.x == 1)
                {
                    anim.transform.localScale = new Vector3(0, 0, 0);
                }
                else if (anim.transform.localScale.x == 0)
                {
                    anim.transform.localScale = new Vector3(1, 1, 1);
                }
                // The first blink waits for the Inspector value of animFlashCDTime, and later
                // blinks come every 0.1 s.
                animFlashCDTime = 0.1f;
            }
        }
    }
    //激活
    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Activation only goes one way: isActive is set here and nothing in this class clears it.
        if (collision.transform.name == "IsEnemyActiveZone" && isNeedActive)
        {
            isActive = true;
        }
    }
}
