/*
 * Moves one robot: it walks left while grounded, can jump and drop a bomb inside an x range, and
 * picks its animation from the ground and bomb flags. Each frame it chooses the animation, runs
 * the red robot's fire despawn, then does the ground check and sets the walking speed;
 * Initialization, called from outside, returns it to spawn.
 */
using UnityEngine;


public class AI_RobotScript : MonoBehaviour
{
    //毀損AI
    Rigidbody2D rigidbody2D;

    [SerializeField] Animator animator;
    [SerializeField] BoxCollider2D boxCollider2D;

    [SerializeField] bool isRed;

    public LayerMask groundLayer;

    public bool isOnGround;

    /// <summary>
    /// When false, Update skips the raycasts and the velocity change, leaving the robot's motion to
    /// physics alone.
    /// </summary>
    public bool isOnGroundCheck = true;

    /// <summary>
    /// Jump clears it and Initialization sets it again; while the robot is grounded, AnimCheck
    /// plays Drop when it is false and Move when it is true.
    /// </summary>
    public bool isGetBoom = true;

    [SerializeField] GameObject bomb;

    [SerializeField] GameObject fireExplosion;
    [SerializeField] GameObject fireBall;

    [SerializeField] GameObject explosionSound;
    //Animation制御
    public void AnimCheck()
    {

        //红色机械 在空中且falling
        if (!isOnGround)
        {
            // In the air only a red robot gets an animation from here, Defeat, and only while it
            // is rising.
            if(isRed)
            {
                if (rigidbody2D.velocity.y > 0)
                {
                    animator.Play("Defeat");
                }
                else if (!isRed)
                {
                    animator.Play("Drop");
                }
            }
            
        }

        if (isOnGround)
        {
            if(isGetBoom==false)
            {
                animator.Play("Drop");
            }
            else if (isGetBoom)
            {
                animator.Play("Move");
            }
        }



    }


    public void Initialization()
    {
        // The spawn point sits at x = 126, just right of the 92–124 jump window; walking at 3
        // units per second the robot enters the window after about 0.67 s.
        transform.position = new Vector3(126f, -16.985f, 0f);
        // Shows the child object that the despawn hid and restores the collider that a red robot's
        // jump turned off.
        animator.gameObject.SetActive(true);
        isGetBoom = true;
        isOnGround = true;
        isOnGroundCheck = true;
        boxCollider2D.enabled = true;

        
    }

    // Start is called before the first frame update
    void Start()
    {

        rigidbody2D = GetComponent<Rigidbody2D>();
        boxCollider2D = GetComponent<BoxCollider2D>();
    }

    // Update is called once per frame
    void Update()
    {

        //Animation制御
        AnimCheck();


        //Despawn
        if (isRed && transform.position.y<-27f && animator.gameObject.active)
        {
            // Hiding the animator object makes the check above fail on later frames, so the
            // effects spawn once per fall; Initialization shows it again.
            animator.gameObject.SetActive(false);


            //SPAWNfireExplosion
            //火焰爆炸
            GameObject fireExplosionTemp = Instantiate(fireExplosion, transform.position, Quaternion.identity);
            fireExplosionTemp.SetActive(true);

            //火焰不规则喷射
            GameObject fireBallTemp = Instantiate(fireBall, transform.position, Quaternion.identity);
            fireBallTemp.SetActive(true);

            //爆炸音效果
            GameObject explosionSoundTemp = Instantiate(explosionSound, new Vector3(0, 0, 0), Quaternion.identity);
            explosionSoundTemp.SetActive(true);


        }


        // Any ray hit means walking left at 3 units per second; in the air the horizontal speed is
        // zeroed while gravity keeps the vertical one.
        if (isOnGroundCheck)
        {
            IsGroundCheck();

            if (isOnGround)
            {
                rigidbody2D.velocity = new Vector2(-3, rigidbody2D.velocity.y);
            }
            else if (!isOnGround)
            {
                rigidbody2D.velocity = new Vector2(0, rigidbody2D.velocity.y);
            }
        }
        
    }

    private void IsGroundCheck()
    {
        //raycast 看是否碰撞到地面

        Vector2 concastOrigin6 = new Vector2(transform.position.x  - 0.4f, transform.position.y + 1.4f);
        Vector2 concastOrigin6Direction = Vector2.up * 0.1f;
        Debug.DrawRay(concastOrigin6, concastOrigin6Direction, Color.red);

        // Three 0.15-long rays start 1.4 below the pivot, at x - 0.475, x and x + 0.475, and test
        // only groundLayer; a single hit counts as standing.
        Vector2 concastOrigin = new Vector2(transform.position.x , transform.position.y - 1.4f);
        Vector2 concastOrigin1Direction = Vector2.down * 0.15f;
        float rayMaxDistance1 = 0.15f;
        Debug.DrawRay(concastOrigin, concastOrigin1Direction, Color.red);
        RaycastHit2D raycast1 = Physics2D.Raycast(concastOrigin, concastOrigin1Direction, rayMaxDistance1, groundLayer);

        Vector2 concastOrigin4 = new Vector2(transform.position.x -0.475f, transform.position.y - 1.4f);
        Vector2 concastOrigin4Direction = Vector2.down * 0.15f;
        float rayMaxDistance4 = 0.15f;
        Debug.DrawRay(concastOrigin4, concastOrigin4Direction, Color.red);
        RaycastHit2D raycast3 = Physics2D.Raycast(concastOrigin4, concastOrigin4Direction, rayMaxDistance4, groundLayer);

        //机械身前最右
        Vector2 concastOrigin5 = new Vector2(transform.position.x + 0.475f, transform.position.y - 1.4f);
        Vector2 concastOrigin5Direction = Vector2.down * 0.15f;
        float rayMaxDistance5 = 0.15f;
        Debug.DrawRay(concastOrigin5, concastOrigin5Direction, Color.red);
        RaycastHit2D raycast4 = Physics2D.Raycast(concastOrigin5, concastOrigin5Direction, rayMaxDistance5, groundLayer);

        if (raycast1.collider == null && raycast3.collider == null && raycast4.collider == null)
        {
            isOnGround = false;
        }

        else if (raycast1.collider != null || raycast3.collider != null || raycast4.collider != null)
        {
            isOnGround = true;

        }
    }



     public void Jump()
    {
        // Outside x 92 to 124 nothing happens. Random.Range on ints excludes its upper bound, so
        // the upward speed is a whole number from 5 to 9.
        if(transform.position.x>=92 && transform.position.x<=124)
        {
            rigidbody2D.velocity = new Vector2(0, Random.Range(5, 10));

            isGetBoom = false;

            // A red robot stops its ground checks and loses its collider, so it falls through the
            // floor toward the despawn below y = -27.
            if (isRed)
            {
                isOnGround = false;
                isOnGroundCheck = false;
                boxCollider2D.enabled = false;
            }

            GameObject temp = Instantiate(bomb, new Vector3(transform.position.x - 0.75f, transform.position.y + 0.55f, 0), Quaternion.identity);
            temp.SetActive(true);
        }
    }
}
