/*
 * Runs one enemy's behaviour each frame while it is alive and isActive is set, which
 * OnTriggerEnter2D does on entering the activation zone. actionNumber chooses between Action1, a
 * chase-and-strike routine, and Action2, which keeps its distance and throws spawned projectiles.
 * Both routines are state machines keyed on the current Animator clip: each moves to the next clip
 * once normalizedTime passes 1, so the clip names must match the Animator controller. Hits come in
 * through the shared IsLifeCheck flags and pause both routines while Hurt and Hurted play. On
 * death, Defeat disables the hit areas, blinks the sprite and destroys the object.
 */
using UnityEngine;

public class StaffEnemyScript : MonoBehaviour
{
    public int actionNumber;//移动方式选择
    private Rigidbody2D rigidbody2D;
    public bool isOnGround;//是否在地面上
    [SerializeField] private bool isRightMove;//是否右移
    public bool isLeftMove = true;//是否左移
    public bool isCanMoveAct = true;//是否可以左右移动
    /// <summary>
    /// Snapshot taken once at the top of Update, so every check in a frame sees the clip as it was
    /// at frame start; a clip started with anim.Play is only seen on the next frame.
    /// </summary>
    private AnimatorStateInfo animatorStateInfo;//动画状态
    public Animator anim;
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
    [SerializeField] private GameObject bodyAttackArea;//身体判定区
    [SerializeField] private GameObject hurtArea;//被攻击区域
    
    /// <summary>
    /// Looked up by object name in Start; every distance and facing test compares only the x
    /// positions of this body and the player.
    /// </summary>
    public Rigidbody2D playerRigidbody2D;
    /// <summary>
    /// Used only by Action1's chase; Action2 always moves at a fixed 1 unit per second.
    /// </summary>
    [SerializeField] private float moveSpeed = 1;
    public bool isHurt;
    /// <summary>
    /// Set once the Hurt clip has finished and Hurted has started, so HurtAnimCheck stops replaying
    /// Hurt; cleared again when Hurted ends or a new hit lands.
    /// </summary>
    [SerializeField] private bool isHurted;
    [SerializeField] private AudioSource hurtSound;

    /// <summary>
    /// Timers and counters shared by the routines: index 0 is the combo count for action 4 or the
    /// direction reroll timer in Action2, index 1 is Action2's attack cooldown, index 2 is reset on
    /// each throw, and index 3 scales the lob force for action 2.
    /// </summary>
    [SerializeField] float[] timeCount;
    /// <summary>
    /// Entry 0 only supplies the spawn position; one of the remaining entries is picked at random
    /// as the projectile, so at least two are needed for Action2's ranged attacks.
    /// </summary>
    [SerializeField] GameObject[] tarObjects;

    void Start()
    {
        rigidbody2D = GetComponent<Rigidbody2D>();
        playerRigidbody2D = GameObject.Find("Nell").GetComponent<Rigidbody2D>();
    }

    void Update()
    {
        //获得动画状态
        animatorStateInfo = anim.GetCurrentAnimatorStateInfo(0);
         //以下步骤均为激活状态下为可执行状态
        if (isLife && isActive)
        {
            // While a hit reaction is playing, no movement or attack logic runs, though the last
            // velocity set on the body is left unchanged.
            if (!isHurt)
            {
                if (actionNumber == 1 || actionNumber == 4)
                {
                    Action1();
                }
                if (actionNumber == 2)
                {
                    Action2();
                }
                if (actionNumber == 3)
                {
                    Action1();
                    // Sets the whole Animator to triple speed every frame, so action 3 is Action1
                    // with every clip, including the wind-up, finishing three times faster.
                    anim.speed = 3;
                }
                if (actionNumber == 5)
                {
                    Action2();
                }
                
                if (actionNumber == 6)
                {
                    Action2();
                }
            }
                // Runs even while hurt, because it is what detects new hits and ends the hurt
                // state.
                HurtCheck();
                HurtAnimCheck();
        }

        //死亡动画
        Defeat();
    }
    //死亡判定与消失
    private void Defeat()
    {
        // Checked every frame after HurtCheck, so a killing hit switches to the Defeat clip in the
        // same frame it is read.
        if (!isLife)
        {
            anim.Play("Defeat");
            attackArea.active = false;
            bodyAttackArea.active = false;
            hurtArea.active = false;
            // Blinking and the two-second destroy timer start only after the Defeat clip has
            // played through once.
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
                // The blink toggles the animator's scale between 1 and 0 every 0.1 seconds. The
                // first toggle waits for the inspector value of animFlashCDTime. A scale other
                // than exactly 0 or 1 matches neither branch and stops the blink.
                if (anim.transform.localScale.x == 1)
                {
                    anim.transform.localScale = new Vector3(0, 0, 0);
                }
                else if (anim.transform.localScale.x == 0)
                {
                    anim.transform.localScale = new Vector3(1, 1, 1);
                }
                animFlashCDTime = 0.1f;
            }
        }
    }




    //受攻击与死亡检测
    private void HurtCheck()
    {
        // The flag is consumed here, so each hit counts once. A hit during an attack cancels it
        // and hides the attack area. Clearing isHurted makes the Hurt clip restart.
        if (lifeCheck.isHurt)
        {
            if (!isHurt)
            {
                isHurt = true;
            }
            
            lifeCheck.isHurt = false;
            //受攻击音效
            if (!animatorStateInfo.IsName("Hurt"))
            {
                // Skipped when Hurt is already playing, so repeated hits during the reaction do
                // not stack the sound.
                hurtSound.Play();
            }

            isAttacking = false;
            isHurted = false;
            attackArea.gameObject.active = false;
        }

        // Life state is mirrored from IsLifeCheck; once false, Update stops calling the routines
        // and Defeat takes over.
        if (!lifeCheck.isLife)
        {
            isLife = false;
        }
    }

    //受击动画
    private void HurtAnimCheck()
    {
        // Hurt is replayed every frame until it finishes, which moves the enemy on to the Hurted
        // clip.
        if (isHurt && !isHurted)
        {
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
            // Ending Hurted restores isCanAttack, since a hit may have cut an attack off before
            // its Attacked clip reset it.
            isHurt = false;
            isCanAttack = true;
            isHurted = false;
        }
    }

    //激活
    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Activation only ever turns on; nothing shown here turns isActive back off.
        if (collision.transform.name == "IsEnemyActiveZone" && isNeedActive)
        {
            isActive = true;
        }
    }

    private void Move()
    {
        
    }

    private void Action1()
    {
        //如果与主角相距一定距离则朝主角移动
        if (Mathf.Abs(playerRigidbody2D.transform.position.x - transform.position.x) > 1.5f && isCanAttack)
        {
            // A localScale.x of 1 faces left and -1 faces right; the vertical velocity is forced
            // to 0 while chasing.
            if (playerRigidbody2D.transform.position.x < transform.position.x)
            {
                //朝主角移动
                rigidbody2D.velocity = new Vector2(-moveSpeed, 0);
                transform.localScale = new Vector3(1, 1, 1);
            }
            else if(playerRigidbody2D.transform.position.x > transform.position.x)
            {
                //朝主角移动
                rigidbody2D.velocity = new Vector2(moveSpeed, 0);
                transform.localScale = new Vector3(-1, 1, 1);
            }
            //播放前移动画
            anim.Play("Move");
        }
        //否则进行攻击
        else if(isCanAttack && !isHurt)
        {
            // Reached when within 1.5 units horizontally. Clearing isCanAttack stops the chase
            // branch, so facing is frozen until the attack ends.
            anim.Play("AttackPre");
            isCanAttack = false;
            isAttacking = true;
            // Action 4 chains extra strikes: starting at 3, each finished Attack plays AttackPreX
            // and decrements once, giving 3 to 2 to 1 to 0. That makes four strikes in total
            // before Attacked.
            if (actionNumber == 4)
            {
                timeCount[0] = 3;
            }
        }
        
        

        if (animatorStateInfo.IsName("AttackPre") || animatorStateInfo.IsName("AttackPreX"))
        {
            if (animatorStateInfo.normalizedTime > 1)
            {
                anim.Play("Attack");
                // Action 4 lunges at 5 units per second in the facing direction, so a scale of 1
                // gives a velocity of -5.
                if (actionNumber == 4)
                {
                    if (transform.localScale.x > 0)
                    {
                        rigidbody2D.velocity = new Vector2(-5, 0);
                    }
                    else if(transform.localScale.x < 0)
                    {
                        rigidbody2D.velocity = new Vector2(5, 0);
                    }
                }
            }
        }
        // Action 4 stops its lunge at the end of each strike.
        if (animatorStateInfo.IsName("Attack") && animatorStateInfo.normalizedTime > 1)
        {
            if (actionNumber == 4)
            {
                rigidbody2D.velocity = new Vector2(0, 0);
                if (timeCount[0] > 0)
                {
                    anim.Play("AttackPreX");
                    timeCount[0]--;
                }
                else
                {
                    anim.Play("Attacked");
                }
            }
            if (actionNumber == 1 || actionNumber == 3)
            {
                anim.Play("Attacked");
            }
        }
        // Once recovery ends, attacks are allowed again and the enemy turns to face the player,
        // who may have crossed over during the attack.
        if (animatorStateInfo.IsName("Attacked") && animatorStateInfo.normalizedTime > 1)
        {
            isCanAttack = true;
            isAttacking = false;
            if (playerRigidbody2D.transform.position.x < transform.position.x)
            {
                transform.localScale = new Vector3(1, 1, 1);
            }
            else if (playerRigidbody2D.transform.position.x > transform.position.x)
            {
                transform.localScale = new Vector3(-1, 1, 1);
            }
        }
        // The damaging area is live only while the Attack clip itself plays, not during the
        // wind-up or recovery.
        if (animatorStateInfo.IsName("Attack"))
        {
            attackArea.gameObject.active = true;
        }
        else
        {
            attackArea.gameObject.active = false;
        }
    }

    private void Action2()
    {
        // While movement is disabled, a running Move clip is stopped and swapped for Idle.
        if (!isCanMoveAct && !isHurt)
        {
            if (animatorStateInfo.IsName("Move"))
            {
                rigidbody2D.velocity = new Vector2(0, 0);
                anim.Play("Idle");
            }
        }
        if (Mathf.Abs(playerRigidbody2D.transform.position.x - transform.position.x) < 10 && isCanAttack)
        {
            // Closer than 10 units, it backs away from the player while still facing them.
            if (playerRigidbody2D.transform.position.x < transform.position.x)
            {
                if (isCanMoveAct)
                {
                    rigidbody2D.velocity = new Vector2(1, 0);
                }
                transform.localScale = new Vector3(1, 1, 1);
            }
            else if(playerRigidbody2D.transform.position.x > transform.position.x)
            {
                if (isCanMoveAct)
                {
                    rigidbody2D.velocity = new Vector2(-1, 0);
                }
                transform.localScale = new Vector3(-1, 1, 1);
            }
            
            //播放后退动画
            if (isCanMoveAct)
            {
                anim.Play("DMove");
            }
            else if (!isCanMoveAct)
            {
                anim.Play("Idle");
            }
        }
        else if (Mathf.Abs(playerRigidbody2D.transform.position.x - transform.position.x) >= 10 && Mathf.Abs(playerRigidbody2D.transform.position.x - transform.position.x) < 15 && isCanAttack)
        {
            // Between 10 and 15 units it strafes sideways. The facing from the last frame decides
            // whether the step is toward the player (Move) or away from them (DMove).
            if (isLeftMove)
            {
                if (isCanMoveAct)
                {
                    rigidbody2D.velocity = new Vector2(-1, 0);
                }
                // A step toward the player from the left side reverses at 10.2 units, so strafing
                // cannot carry it into the backing-off band below 10.
                if (Mathf.Abs(playerRigidbody2D.transform.position.x - transform.position.x) < 10.2f && transform.localScale.x > 0)
                {
                    isLeftMove = false;
                }
                if (transform.localScale.x < 0)
                {
                    if (isCanMoveAct)
                    {
                        anim.Play("DMove");
                    }
                }
                else if(transform.localScale.x > 0)
                {
                    if (isCanMoveAct)
                    {
                        anim.Play("Move");
                    }
                }
            }
            else if(!isLeftMove)
            {
                if (isCanMoveAct)
                {
                    rigidbody2D.velocity = new Vector2(1, 0);
                }
                if (Mathf.Abs(playerRigidbody2D.transform.position.x - transform.position.x) < 10.2f && transform.localScale.x < 0)
                {
                    isLeftMove = true;
                }
                if (transform.localScale.x < 0)
                {
                    if (isCanMoveAct)
                    {
                        anim.Play("Move");
                    }
                }
                else if(transform.localScale.x > 0)
                {
                    if (isCanMoveAct)
                    {
                        anim.Play("DMove");
                    }
                }
            }

            // Facing is corrected only after the animation choice, so the clip picked this frame
            // can use the previous frame's facing.
            if (!isCanMoveAct)
            {
                anim.Play("Idle");
            }
            if (playerRigidbody2D.transform.position.x < transform.position.x)
            {
                //朝向主角
                transform.localScale = new Vector3(1, 1, 1);
            }
            else if(playerRigidbody2D.transform.position.x > transform.position.x)
            {
                //朝向主角
                transform.localScale = new Vector3(-1, 1, 1);
            }
        }
        else if (Mathf.Abs(playerRigidbody2D.transform.position.x - transform.position.x) >= 15 && isCanAttack)
        {
             // At 15 units or more it walks toward the player and points isLeftMove the same way,
             // so strafing resumes in that direction.
             if (playerRigidbody2D.transform.position.x < transform.position.x)
            {
                //朝主角移动
                if (isCanMoveAct)
                {
                    rigidbody2D.velocity = new Vector2(-1, 0);
                }
                transform.localScale = new Vector3(1, 1, 1);
                isLeftMove = true;
            }
            else if(playerRigidbody2D.transform.position.x > transform.position.x)
            {
                //朝主角移动
                if (isCanMoveAct)
                {
                    rigidbody2D.velocity = new Vector2(1, 0);
                }
                transform.localScale = new Vector3(-1, 1, 1);
                isLeftMove = false;
            }
            
            if (isCanMoveAct)
            {
                anim.Play("Move");
            }
            else if (!isCanMoveAct)
            {
                anim.Play("Idle");
            }
        }

        

        // Both timers count down in seconds. Index 0 picks a new strafing direction every 2
        // seconds.
        timeCount[0] -= 1f * Time.deltaTime;
        timeCount[1] -= 1f * Time.deltaTime;

        if (timeCount[0] < 0)
        {
            timeCount[0] = 2;
            // The integer Range returns 0 or 1, so each reroll gives left or right with equal
            // chance.
            if (Random.Range(0, 2) < 1)
            {
                isLeftMove = true;
            }
            else
            {
                isLeftMove = false;
            }
        }

        //如果再攻击范围内并且攻击CD满足条件则开始攻击
        if (isCanAttack && !isHurt && timeCount[1] < 0 &&
            Mathf.Abs(playerRigidbody2D.transform.position.x - transform.position.x) < 15)
        {
            // The 7-second cooldown starts at the wind-up, so the animation time counts toward it.
            // Attacks can start from the strafing and approach bands as long as the player is
            // within 15 units.
            anim.Play("AttackPre");
            isCanAttack = false;
            isAttacking = true;
            timeCount[1] = 7;
        }

        if (animatorStateInfo.IsName("AttackPre") && animatorStateInfo.normalizedTime > 1)
        {
            anim.Play("Attack");
            timeCount[2] = 0;
            if (actionNumber == 2)
            {
                // The projectile spawns at entry 0's position; the integer Range excludes the
                // upper bound, so entry 0 itself is never picked.
                GameObject newPapers = Instantiate(tarObjects[Random.Range(1,tarObjects.Length)], tarObjects[0].transform.position, Quaternion.identity);
                // The lob's sideways force grows with the horizontal gap. For example, a gap of
                // -12 with timeCount[3] of 20 gives a force of (-240, 800).
                newPapers.GetComponent<Rigidbody2D>().AddForce(new Vector2((playerRigidbody2D.transform.position.x - transform.position.x) * timeCount[3],800));
            }
            else if (actionNumber == 5)
            {
                GameObject newPapers = Instantiate(tarObjects[Random.Range(1,tarObjects.Length)], tarObjects[0].transform.position, Quaternion.identity);
                newPapers.GetComponent<Rigidbody2D>().gravityScale = 0;
                // A straight shot with gravity off: facing left (scale 1) gives a velocity of -15.
                newPapers.GetComponent<Rigidbody2D>().velocity = new Vector2(15 * -transform.localScale.x,0);
            }
            else if (actionNumber == 6)
            {
                GameObject newPapers = Instantiate(tarObjects[Random.Range(1,tarObjects.Length)], tarObjects[0].transform.position, Quaternion.identity);
                // The rolling projectile is told which way to go from the facing at the moment it
                // is thrown.
                if (transform.localScale.x > 0)
                {
                    newPapers.GetComponent<GoatRollBallScript>().isLeft = true;
                }
                else if (transform.localScale.x < 0)
                {
                    newPapers.GetComponent<GoatRollBallScript>().isLeft = false;
                }
            }
        }

        // Ranged attacks always run a single Attack clip before the Attacked recovery clip.
        if (animatorStateInfo.IsName("Attack") && animatorStateInfo.normalizedTime > 1)
        {
            anim.Play("Attacked");
        }
        if (animatorStateInfo.IsName("Attacked") && animatorStateInfo.normalizedTime > 1)
        {
            isCanAttack = true;
            isAttacking = false;
            if (playerRigidbody2D.transform.position.x < transform.position.x)
            {
                transform.localScale = new Vector3(1, 1, 1);
            }
            else if (playerRigidbody2D.transform.position.x > transform.position.x)
            {
                transform.localScale = new Vector3(-1, 1, 1);
            }
        }
        // As in Action1, the contact area is live only while Attack plays.
        if (animatorStateInfo.IsName("Attack"))
        {
            attackArea.gameObject.active = true;
        }
        else
        {
            attackArea.gameObject.active = false;
        }
    }

}
