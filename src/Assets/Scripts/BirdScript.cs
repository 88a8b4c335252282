/*
 * Drives a bird enemy whose behaviour is picked by actionNumber. For 1001, Start fills ammoPool
 * with 40 ammo instances parked off-screen. Each active frame, Action1001 then flies the bird left
 * and drops a pooled ammo object whenever blackBirdActiveTime runs out, until the bird reaches x
 * 127.5, where it stops, turns solid and drops to the ground. For 1, only the ground check runs,
 * because Action1 is empty. While the bird is alive, every frame also picks the Move or Idle
 * animation and watches lifeCheck; once that reports death, DeadCheck plays the defeat launch and
 * the whole Update body stops.
 */
using UnityEngine;

public class BirdScript : MonoBehaviour
{
    #region 組件、參數宣告

    /// <summary>
    /// 1 and 1001 are the only values with behaviour in Start and Update; other values still get
    /// animation and death handling.
    /// </summary>
    public int actionNumber;
    private Rigidbody2D rigidbody2D;
    [SerializeField] private bool isOnGround;
    [SerializeField] private bool isRightMove;
    [SerializeField] private bool isLeftMove = true;
    [SerializeField] private float JumpTime = 1.0f;

    private AnimatorStateInfo animatorStateInfo;
    public Animator anim;
    public bool isActive = false;
    private bool isLife = true;
    public IsLifeCheck lifeCheck;
    public BoxCollider2D deadArea;
    public BoxCollider2D birdHurtArea;
    public BoxCollider2D boxCollider2D;
    public Rigidbody2D playerRigidbody2D;
    public GameObject speedWave;
    public GameObject ammo;
    /// <summary>
    /// Must hold at least 40 slots when actionNumber is 1001, since Start fills indices 0 to 39.
    /// </summary>
    public GameObject[] ammoPool;
    public GameObject ammoPoolTarget;
    /// <summary>
    /// Countdown in seconds between ammo drops; the first drop happens once its inspector value
    /// falls below zero.
    /// </summary>
    public float blackBirdActiveTime;
    public int blackBirdActivePart;

    public LayerMask groundLayer;
    public LayerMask playerLayer;

    /// <summary>
    /// Next ammoPool slot to use; it only ever grows.
    /// </summary>
    private int ammoCount;

    #endregion

    private void Start()
    {
        rigidbody2D = GetComponent<Rigidbody2D>();

        if (actionNumber == 1001)
        {
            // Instances start at (-100, -100), away from play and under ammoPoolTarget. Action1001
            // reuses them rather than creating new ones mid-flight.
            for (int AmmoCount = 0; AmmoCount < 40; AmmoCount++)
            {
                ammoPool[AmmoCount] = Instantiate(ammo, new Vector3(-100, -100, transform.localPosition.z),
                    Quaternion.identity);
                ammoPool[AmmoCount].transform.parent = ammoPoolTarget.transform;
            }
        }
    }

    private void Update()
    {
        // isLife flips to false once in DeadCheck, after which nothing here runs again.
        if (isLife)
        {
            if (actionNumber == 1)
            {
                if (isActive)
                {
                    Action1();
                    IsGroundCheck();
                }
            }

            // These run even when the bird is inactive, so an idle bird still animates and can
            // die.
            BirdAnimation();
            DeadCheck();

            if (actionNumber == 1001)
            {
                if (isActive)
                {
                    blackBirdActiveTime -= 1 * Time.deltaTime;
                    Action1001();
                    IsGroundCheck();
                }
            }
        }
    }

    private void Action1()
    {
    }

    /// <summary>
    /// Casts three 0.15-unit downward rays from 1.4 below centre, at x offsets -0.475, 0 and
    /// +0.475, against groundLayer. The bird counts as grounded if any one of them hits, so one
    /// edge over a gap still counts as standing.
    /// </summary>
    private void IsGroundCheck()
    {
        //IsGround
        Vector2 rayLeftOrigin = new Vector2(transform.localPosition.x - 0.4f, transform.localPosition.y + 1.4f);
        Vector2 rayLeftDirection = Vector2.up * 0.1f;
        Debug.DrawRay(rayLeftOrigin, rayLeftDirection, Color.red);

        Vector2 rayDownOrigin = new Vector2(transform.localPosition.x, transform.localPosition.y - 1.4f);
        Vector2 rayDownDirection = Vector2.down * 0.15f;
        float raylength = 0.15f;
        Debug.DrawRay(rayDownOrigin, rayDownDirection, Color.red);
        RaycastHit2D HitObj =
            Physics2D.Raycast(rayDownOrigin, rayDownDirection, raylength, (int)groundLayer);

        Vector2 rayLeftDownOrigin = new Vector2(transform.localPosition.x - 0.475f, transform.localPosition.y - 1.4f);
        Vector2 rayLeftDownDirection = Vector2.down * 0.15f;
        float raylengthLeftDown = 0.15f;
        Debug.DrawRay(rayLeftDownOrigin, rayLeftDownDirection, Color.red);
        RaycastHit2D leftDownHitObj = Physics2D.Raycast(rayLeftDownOrigin, rayLeftDownDirection,
            (float)raylengthLeftDown, (int)groundLayer);

        Vector2 rayRightDownOrigin = new Vector2(transform.localPosition.x + 0.475f, transform.localPosition.y - 1.4f);
        Vector2 rayRightDownDirection = Vector2.down * 0.15f;
        float raylengthRightDown = 0.15f;
        Debug.DrawRay(rayRightDownOrigin, rayRightDownDirection, Color.red);
        RaycastHit2D rightDownHitObj = Physics2D.Raycast(rayRightDownOrigin, rayRightDownDirection, raylengthRightDown,
            (int)groundLayer);

        if (HitObj.collider == null && leftDownHitObj.collider == null && rightDownHitObj.collider == null)
        {
            isOnGround = false;
        }
        else if (HitObj.collider != null || leftDownHitObj.collider != null || rightDownHitObj.collider != null)
        {
            isOnGround = true;
        }
    }

    /// <summary>
    /// Above x 127.5 the bird moves left at 24 units per second. At or below that point it is
    /// pinned to exactly 127.5 and becomes a solid collider; if it is not grounded, it falls at a
    /// fixed 3 units per second.
    /// </summary>
    private void Action1001()
    {
        // The catch discards any exception from this body, including indexing past the end of
        // ammoPool once ammoCount reaches its length. The velocity set before that point still
        // applies that frame.
        try
        {
            //基礎移動
            if (transform.position.x > 127.5)
            {
                rigidbody2D.velocity = new Vector2(-24, rigidbody2D.velocity.y);

                // Each drop places ammoPool[ammoCount] one unit below the bird and resets the
                // timer to 0.02 s. At 60 frames per second (about 0.017 s each), a shot therefore
                // leaves roughly every second frame.
                if (blackBirdActiveTime < 0)
                {
                    ammoPool[ammoCount].active = true;
                    ammoPool[ammoCount].transform.position = new Vector3(transform.localPosition.x,
                        transform.localPosition.y - 1, transform.localPosition.z);
                    blackBirdActiveTime = 0.02f;
                    ammoCount += 1;
                }
            }
            else
            {
                // Turned on once, on the first frame the bird reaches its stop point.
                if (!speedWave.active)
                {
                    speedWave.active = true;
                }

                rigidbody2D.velocity = new Vector2(0, rigidbody2D.velocity.y);
                transform.position = new Vector3(127.5f, transform.position.y, transform.position.z);
                boxCollider2D.isTrigger = false;

                if (!isOnGround)
                {
                    rigidbody2D.velocity = new Vector2(0, -3);
                }
            }
        }
        catch
        {
        }
    }

    /// <summary>
    /// Runs the death sequence once: gravity goes to 3, X and rotation are frozen so the body moves
    /// only vertically, all three colliders are switched off and Defeat plays. Velocity is zeroed
    /// before the 400 upward force, so the pop does not depend on earlier motion.
    /// </summary>
    private void DeadCheck()
    {
        if (isLife)
        {
            if (lifeCheck.isLife == false)
            {
                rigidbody2D.gravityScale = 3f;
                rigidbody2D.constraints =
                    RigidbodyConstraints2D.FreezePositionX | RigidbodyConstraints2D.FreezeRotation;
                deadArea.enabled = false;
                birdHurtArea.enabled = false;
                boxCollider2D.enabled = false;
                anim.Play("Defeat");
                isLife = false;
                rigidbody2D.velocity = new Vector2(0, 0);
                rigidbody2D.AddForce(new Vector2(rigidbody2D.velocity.x, 400.0f)); //拋飛特效
            }
        }
    }

    /// <summary>
    /// In the air the bird always shows Move. On the ground, any nonzero horizontal speed shows
    /// Move and otherwise Idle. Play is issued every frame.
    /// </summary>
    private void BirdAnimation()
    {
        if (isOnGround == false)
        {
            anim.Play("Move");
        }

        if (isOnGround)
        {
            if (Mathf.Abs(rigidbody2D.velocity.x) > 0)
            {
                anim.Play("Move");
            }
            else
            {
                anim.Play("Idle");
            }
        }
    }

    /// <summary>
    /// Casts 0.5-unit rays left and right from half a unit below centre. A hit only turns the bird
    /// when it is on the side the bird is moving toward; e.g. moving left into a wall sets
    /// isRightMove and flips localScale x to -1.
    /// </summary>
    private void IsWallCheck()
    {
        //IsWall
        Vector2 rayLeftOrigin = new Vector2(transform.localPosition.x - 0.5f, transform.localPosition.y - 0.5f);
        Vector2 rayLeftDirection = Vector2.left * 0.5f;
        float raylength = 0.5f;
        Debug.DrawRay(rayLeftOrigin, rayLeftDirection, Color.red);
        RaycastHit2D LeftHitObj =
            Physics2D.Raycast(rayLeftOrigin, rayLeftDirection, raylength, (int)groundLayer);

        Vector2 rayRightOrigin = new Vector2(transform.localPosition.x + 0.5f, transform.localPosition.y - 0.5f);
        Vector2 rayRightDirection = Vector2.right * 0.5f;
        Debug.DrawRay(rayRightOrigin, rayRightDirection, Color.red);
        RaycastHit2D rightHitObj =
            Physics2D.Raycast(rayRightOrigin, rayRightDirection, raylength, (int)groundLayer);

        if (LeftHitObj.collider != null && isLeftMove)
        {
            isLeftMove = false;
            isRightMove = true;
            transform.localScale = new Vector3(-1, 1, 1);
        }

        if (rightHitObj.collider != null && isRightMove)
        {
            isRightMove = false;
            isLeftMove = true;
            transform.localScale = new Vector3(1, 1, 1);
        }
    }
}
