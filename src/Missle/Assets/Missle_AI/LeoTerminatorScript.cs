/*
 * Drives one ground enemy from Update: it patrols left or right, turning at walls (IsWallCheck)
 * and ledges (IsGroundCheck), and starts chasing once LeoTerminatorAttackAreaCheckScript first
 * reports the player. It attacks while the player is in range, and the Attack clip's progress
 * switches the attackArea hitboxes on and off. Damage arrives through the shared IsLifeCheck
 * component: its isHurt flag starts the Defeat reaction, and its hp drives the low-health shake
 * and fire effects. At hp 0 a 1.5 s death sequence ends in LeoExplosion. Timed steps run through
 * Invoke with method-name strings, so renaming those methods breaks them.
 */
using Com.LuisPedroFonseca.ProCamera2D;
using UnityEngine;

public class LeoTerminatorScript : MonoBehaviour
{
    [SerializeField]
    private GameObject[] deadArea;//死亡區域
    [SerializeField]
    private Animator anim;//動畫
    [SerializeField]
    private GameObject nextAnim;//下一動畫
    [SerializeField]
    private Rigidbody2D rigidbody2D;//物理
    [SerializeField]
    private BoxCollider2D hurtCollider;//受傷觸發器
    public bool isOnGround;//是否在地面
    [SerializeField]
    private bool isLeftMove;//是否往左走
    [SerializeField]
    private bool isRightMove;//是否往右走

    public LayerMask groundLayer;//地面圖層
    public LayerMask playerLayer;//玩家圖層
    public float moveSpeed = 3;//移動速度
    /// <summary>
    /// Latches true the first time the player is in the attack area and is never cleared in this
    /// class.
    /// </summary>
    public bool isActive;//是否行動
    [SerializeField]
    private bool isMove;//是否移動
    [SerializeField]
    private bool isCanAttack;//是否可以攻擊
    [SerializeField]
    private bool isAttack;//是否正在攻擊
    /// <summary>
    /// Counts down by frame time every Update; an attack needs it below 0, starting one sets it to
    /// 5, and a hit raises it to at least 1.
    /// </summary>
    [SerializeField]
    private float attackCDTime;//攻擊冷卻時間
    [SerializeField]
    private bool isHurt;//是否受傷
    [SerializeField]
    private GameObject[] attackArea;//攻擊區域
    [SerializeField]
    private IsLifeCheck IsLifeCheck;
    private AnimatorStateInfo animatorStateInfo;//動畫片段資訊
    [SerializeField]
    private LeoTerminatorAttackAreaCheckScript leoTerminatorAttackAreaCheckScript;
    [SerializeField]
    private bool isFlash;//是否加變色區域
    /// <summary>
    /// Ticks every 0.025 s; each tick runs FlashAnim and, at low hp, one AnimShake step.
    /// </summary>
    [SerializeField]
    private float flashCDTime;//變色區域更新時間
    /// <summary>
    /// Current step, 0 to 3, of AnimShake's cycle.
    /// </summary>
    [SerializeField]
    private int shakeNumber;//受傷晃動流程
    public bool isLife = true;//是否還活著
    [SerializeField]
    private GameObject fireExplosion;//火焰爆炸
    [SerializeField]
    private GameObject fireExplosion2;//火焰爆炸一
    [SerializeField]
    private GameObject fireBodyBlock;//火焰區塊
    [SerializeField]
    private float fireTime = 0.25f;//生成火焰時間
    [SerializeField]
    private float fireCDTime;//火焰生成CD
    [SerializeField]
    private GameObject blockGroup;//碎片群組
    [SerializeField]
    private AudioSource audioAttack;//攻擊聲
    [SerializeField]
    private AudioSource audio1;//播放聲音1

    [SerializeField]
    private AudioSource audio2;//播放聲音2
    // Start is called before the first frame update
    void Start()
    {
        
    }

    private void Audio1Play()
    {
        // Plays a clone of audio1 with its pitch shifted by up to ±0.3, then reschedules itself
        // every 0.1 s, so about 15 overlapping clones start in the 1.5 s before LeoExplosion
        // destroys this object.
        AudioSource a = Instantiate(audio1.gameObject).GetComponent<AudioSource>();
        a.pitch += Random.Range(-0.3f, 0.3f);
        a.Play();
        Invoke("Audio1Play", 0.1f);
    }

    /// <summary>
    /// 爆炸並銷毀物件
    /// </summary>
    private void LeoExplosion()
    {
        audio2.Play();
        // fireExplosion2 and fireBodyBlock are switched on and unparented so they remain in the
        // scene after Destroy removes this object and its children.
        fireExplosion2.active = true;
        fireExplosion2.transform.parent = null;
        fireBodyBlock.active = true;
        fireBodyBlock.transform.parent = null;
        // Picks one ProCamera2DShake preset at random; the int Random.Range excludes its upper
        // bound, so the index stays inside the list.
        ShakePreset a = ProCamera2DShake.Instance.ShakePresets[(int)Random.Range(0,ProCamera2DShake.Instance.ShakePresets.Count)];
        ProCamera2DShake.Instance.Shake(a);
        Destroy(this.gameObject);
    }

    /// <summary>
    /// 判定是否撞牆
    /// </summary>
    private void IsWallCheck()
    {
        // Casts 0.6-unit rays sideways from 0.4 units either side of the centre, 0.7 below it,
        // against groundLayer.
        Vector2 left = new Vector2(transform.position.x - 0.4f, transform.position.y - 0.7f);
        Vector2 left1 = Vector2.left * 0.6f;
        float leftDis = 0.6f;
        Debug.DrawRay(left, left1, Color.red);
        RaycastHit2D leftHit = Physics2D.Raycast(left, left1, leftDis, groundLayer);
        Vector2 right = new Vector2(transform.position.x + 0.4f, transform.position.y - 0.7f);
        Vector2 right1 = Vector2.right * 0.6f;
        float rightDir = 0.6f;
        Debug.DrawRay(right, right1, Color.red);
        RaycastHit2D rightHit = Physics2D.Raycast(right, right1, rightDir, groundLayer);
        // Only the wall ahead turns the enemy: a left hit while moving left switches to moving
        // right with localScale x -1, and the right side mirrors this.
        if (leftHit.collider != null && isLeftMove)
        {
            isLeftMove = false;
            isRightMove = true;
            this.transform.localScale = new Vector3(-1, 1, 1);
        }
        if (rightHit.collider != null && isRightMove)
        {
            isRightMove = false;
            isLeftMove = true;
            this.transform.localScale = new Vector3(1, 1, 1);
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Both turn checks run before the velocity is set further down, so a turn affects this
        // same frame's movement.
        IsWallCheck();
        flashCDTime -= 1 * Time.deltaTime;
        if (flashCDTime < 0)
        {
            flashCDTime = 0.025f;
            FlashAnim();
            // One AnimShake step per flash tick, only while hp is above 0 and at most 1.
            if(this.IsLifeCheck.hp <= 1 && this.IsLifeCheck.hp > 0)
            {
                AnimShake();
            }
        }
        fireCDTime -= 1 * Time.deltaTime;
        // Fire spawns every fireTime while hp is 1 or 0, so it continues through the death delay.
        if(fireCDTime < 0 && this.IsLifeCheck.hp <= 1 && this.IsLifeCheck.hp >= 0)
        {
            fireCDTime = fireTime;
            ExplosionFire();
        }
        // isLife makes this run once: movement and attacks stop, the body flashes, fire spawns
        // every 0.1 s, audio1 loops, and LeoExplosion follows 1.5 s later.
        if(this.IsLifeCheck.hp == 0 && isLife)
        {
            isLife = false;
            isFlash = true;
            fireTime = 0.1f;
            Audio1Play();
            anim.Play("Duck");
            Invoke("LeoExplosion", 1.5f);
        }
        if(leoTerminatorAttackAreaCheckScript.isAttackArea && !isActive)
        {
            isActive = true;
        }
        // isCanAttack only mirrors the area flag each frame, while isActive above stays latched.
        if (leoTerminatorAttackAreaCheckScript.isAttackArea)//如果在攻擊範圍內
        {
            isCanAttack = true;
        }
        else//如果不在範圍內
        {
            isCanAttack = false;
        }
        // isMove is raised whenever the enemy is active and free; the attack and hurt branches
        // below clear it.
        if(isActive && !isAttack && !isHurt)
        {
            isMove = true;
        }
        // Snapshot taken before the branches below call Play, so the clip checks further down use
        // the state this frame started with.
        animatorStateInfo = anim.GetCurrentAnimatorStateInfo(0);//讀取當前動畫片段資訊
        IsGroundCheck();
        // Only horizontal velocity is set, so gravity's y is kept; Run is replayed on every moving
        // frame.
        if (isMove && isLife)//如果可移動
        {
            if (isLeftMove)//向左移動
            {
                rigidbody2D.velocity = new Vector2(-moveSpeed, rigidbody2D.velocity.y);
            }
            if(isRightMove)//向右移動
            {
                rigidbody2D.velocity = new Vector2(moveSpeed, rigidbody2D.velocity.y);
            }
            anim.Play("Run");
        }
        else//不能移動
        {
            rigidbody2D.velocity = new Vector2(0, rigidbody2D.velocity.y);
        }
        if(isActive && isCanAttack && !isAttack && attackCDTime < 0 && isLife && !isHurt)//如果正在行動，可以攻擊，不在攻擊，攻擊則計時結束，正活著
        {
            isCanAttack = false;
            isAttack = true;
            isMove = false;
            audioAttack.Play();
            anim.Play("Attack");
            // Five-second cooldown; the decrement just below starts counting it this frame.
            attackCDTime = 5;
        }
        attackCDTime -= 1 * Time.deltaTime;
        // Edge-triggered on IsLifeCheck.isHurt: the local isHurt stays true until Defeat has
        // played to 1.5, so later frames do not re-enter this branch.
        if(this.IsLifeCheck.isHurt && !isHurt && isLife)//判斷是否受傷
        {
            isMove = false;
            isAttack = false;
            isHurt = true;
            // A hit leaves at least 1 s before the next attack; for example, a remaining cooldown
            // of 0.3 becomes 1.
            if(attackCDTime < 1)
            {
                attackCDTime = 1;
            }
            anim.Play("Defeat");
            // Swaps the visible body: the current animator's object is hidden, nextAnim is shown
            // and its Animator becomes anim, and blockGroup is shown and unparented so it stays
            // where it was.
            if(this.anim.gameObject.active)
            {
                this.anim.gameObject.active = false;
                nextAnim.active = true;
                anim = nextAnim.GetComponent<Animator>();
                blockGroup.active = true;
                blockGroup.transform.parent = null;
            }
            isFlash = true;
            // Flashing continues until RecoverHurtCollider runs 3 s later.
            Invoke("RecoverHurtCollider", 3);
        }
        //受傷動畫結束
        if(animatorStateInfo.IsName("Defeat") && animatorStateInfo.normalizedTime >= 1.5f)
        {
            this.IsLifeCheck.isHurt = false;
            isHurt = false;
            if(isMove)
            {
                anim.Play("Move");
            }
        }
        //攻擊區域開啟
        if(animatorStateInfo.IsName("Attack") && animatorStateInfo.normalizedTime >= 0.09f && animatorStateInfo.normalizedTime <= 0.27f)
        {
            attackArea[0].active = true;
            attackArea[1].active = false;
        }
        else if(animatorStateInfo.IsName("Attack") && animatorStateInfo.normalizedTime >= 0.27f && animatorStateInfo.normalizedTime <= 0.54f)
        {
            attackArea[1].active = true;
            attackArea[0].active = false;
        }
        else
        {
            attackArea[1].active = false;
            attackArea[0].active = false;
        }
        //攻擊動畫完畢則退出攻擊
        if (animatorStateInfo.IsName("Attack") && animatorStateInfo.normalizedTime >= 1)
        {
            isAttack = false;
            isMove = true;
            anim.Play("Move");
        }
        //攻擊時若受傷，則退出攻擊
        if(animatorStateInfo.IsName("Attack") && isHurt)
        {
            isAttack = false;
            isMove = false;
            if(this.IsLifeCheck.hp != 0)
            {
                anim.Play("Defeat");
            }
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if ((collision.transform).name == "IsEnemyActiveZone")
        {
            
        }
    }

    /// <summary>
    /// 判定地面
    /// </summary>
    private void IsGroundCheck()
    {
        Vector2 up = new Vector2(transform.position.x - 0.4f, transform.position.y + 1.4f);
        Vector2 up1 = Vector2.up * 0.1f;
        Debug.DrawRay(up, up1, Color.red);
        Vector2 middle = new Vector2(transform.position.x, transform.position.y - 1.4f);   //根據中心設置射線的起點
        Vector2 middle1 = Vector2.down * 0.15f;   //射線設置為向下
        float middleDis = 0.15f;  //設置射線的偵測距離
        Debug.DrawRay(middle, middle1, Color.red); //繪製射線
        RaycastHit2D middleHit = Physics2D.Raycast(middle, middle1, middleDis, groundLayer); //偵測地面圖層的物體
        Vector2 left = new Vector2(transform.position.x - 0.475f, transform.position.y - 1.4f);   //根據中心設置射線的起點
        Vector2 left1 = Vector2.down * 0.15f;   //射線設置為向下
        float leftDis = 0.15f;  //設置射線的偵測距離
        Debug.DrawRay(left, left1, Color.red); //繪製射線
        RaycastHit2D leftHit = Physics2D.Raycast(left, left1, leftDis, groundLayer); //偵測地面圖層的物體
        Vector2 right = new Vector2(transform.position.x + 0.475f, transform.position.y - 1.4f);   //根據中心設置射線的起點
        Vector2 right1 = Vector2.down * 0.15f;   //射線設置為向下
        float rightDis = 0.15f;  //設置射線的偵測距離
        Debug.DrawRay(right, right1, Color.red); //繪製射線
        RaycastHit2D rightHit = Physics2D.Raycast(right, right1, rightDis, groundLayer); //偵測地面圖層的物體
        // Grounded when any of the three downward rays (centre and 0.475 to either side) touches
        // groundLayer within 0.15 of y - 1.4.
        if (middleHit.collider == null && leftHit.collider == null && rightHit.collider == null) //判斷是否接觸物體
        {
            isOnGround = false;
        }
        else if (middleHit.collider != null || leftHit.collider != null || rightHit.collider != null)//判斷是否接觸物體
        {
            isOnGround = true;
        }
        // Ledge turns happen only when the body is not rising (y velocity at most 0.05). If the
        // leading edge ray misses while another ray hits, the enemy reverses; for example, walking
        // left with only the middle and right rays hitting turns it right.
        if (rigidbody2D.velocity.y <= 0.05f)
        {
            if (leftHit.collider == null && isOnGround && isLeftMove)//如果往左移動時，遇到懸崖
            {
                isLeftMove = false;
                isRightMove = true;
                this.transform.localScale = new Vector3(-1, 1, 1);
            }
            if (rightHit.collider == null && isOnGround && isRightMove)//如果往右移動時，遇到懸崖
            {
                isRightMove = false;
                isLeftMove = true;
                this.transform.localScale = new Vector3(1, 1, 1);
            }
        }
    }
    /// <summary>
    /// 生成火焰
    /// </summary>
    private void ExplosionFire()
    {
        // Spawns at a random point within ±1.3 in x and ±1.4 in y of the centre, at z 0; the clone
        // is switched on because it copies the source's active state.
        GameObject newFire = Instantiate(fireExplosion, new Vector3(transform.position.x + Random.Range(-1.3f, 1.3f), transform.position.y + Random.Range(-1.4f, 1.4f), 0), Quaternion.identity);
        newFire.active = true;
    }
    /// <summary>
    /// 判斷受傷動畫是否晃動畫面
    /// </summary>
    private void AnimShake()
    {
        // Four-step cycle, one step per 0.025 s flash tick: shift +0.1 in x, hold, shift -0.1,
        // hold. The body jitters every 0.1 s and returns to its starting x.
        if(shakeNumber == 0)
        {
            nextAnim.transform.localPosition = new Vector3(nextAnim.transform.localPosition.x + 0.1f, nextAnim.transform.localPosition.y, nextAnim.transform.localPosition.z);
            shakeNumber = 1;
        }
        else if(shakeNumber == 1)
        {
            shakeNumber = 2;
        }
        else if(shakeNumber == 2)
        {
            nextAnim.transform.localPosition = new Vector3(nextAnim.transform.localPosition.x - 0.1f, nextAnim.transform.localPosition.y, nextAnim.transform.localPosition.z);
            shakeNumber = 3;
        }
        else if (shakeNumber == 3)
        {
            shakeNumber = 0;
        }
    }

    /// <summary>
    /// 判斷是否閃爍受傷色區
    /// </summary>
    private void FlashAnim()
    {
        // While isFlash is set, nextAnim's local z alternates between 0 and -100 on each tick, and
        // any other z is left as is; otherwise z is forced back to 0.
        if(isFlash)
        {
            if(nextAnim.transform.localPosition.z == -100)
            {
                nextAnim.transform.localPosition = new Vector3(nextAnim.transform.localPosition.x, nextAnim.transform.localPosition.y, 0);
            }
            else if(nextAnim.transform.localPosition.z == 0)
            {
                nextAnim.transform.localPosition = new Vector3(nextAnim.transform.localPosition.x, nextAnim.transform.localPosition.y, -100);
            }
        }
        else
        {
            nextAnim.transform.localPosition = new Vector3(nextAnim.transform.localPosition.x, nextAnim.transform.localPosition.y, 0);
        }
    }
    /// <summary>
    /// 讓受傷觸發器能繼續傷害玩家
    /// </summary>
    private void RecoverHurtCollider()
    {
        // Invoked 3 s after a hit; ends the flashing started there and re-enables hurtCollider.
        isFlash = false;
        hurtCollider.enabled = true;
    }

}
