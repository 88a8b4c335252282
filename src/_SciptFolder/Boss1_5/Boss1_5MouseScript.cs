/*
 * A 2D Unity character that walks horizontally to a target x, can jump away, and mirrors every
 * animation on a second "apple" animator. Each frame Update picks an animation from isOnGround and
 * isMove, raycasts for ground while isOnGroundCheck is set, flips the sprite by isRight, and
 * drives horizontal velocity until positionX is reached. GoMovePositon stores the target and
 * starts movement after a delay. Jump turns off the collider and ground checks, so
 * InitializationObject must run again to restore them.
 */
using UnityEngine;

public class Boss1_5MouseScript : MonoBehaviour
{
    [SerializeField]
    Animator animator;
    public bool isApple;
    [SerializeField]
    Animator apple;

    public Rigidbody2D rigidbody2D;
    public BoxCollider2D boxCollider2D;
    public LayerMask groundLayer;
    public bool isOnGround;
    public bool isRight;

    public bool isMove;
    public bool isLeftGroup;

    public bool isOnGroundCheck = true;

    public float positionX;

    public GameObject appleObject;

    void Start()
    {
        // The collider is fetched before InitializationObject enables it; rigidbody2D is not
        // fetched here, so it must already be assigned.
        boxCollider2D = this.GetComponent<BoxCollider2D>();
        InitializationObject();
    }
    public void AnimCheck()
    {

        // Whenever the character is off the ground, Defeat plays on both animators regardless of
        // isMove.
        if (!isOnGround)
        {
            animator.Play("Defeat");
            apple.Play("Defeat");

            return;
        }

        if (isOnGround)
        {
            if (!isMove)
            {
                animator.Play("Idle");
                apple.Play("Idle");
            }
            else if (isMove)
            {
                animator.Play("Run");
                apple.Play("Run");
            }
            return;
        }
    }
    public void InitializationObject()
    {
        // Zeroes velocity, moves the object to its parent's origin, and re-enables the collider
        // and ground check that Jump switched off.
        rigidbody2D.velocity = new Vector2(0, 0);
        this.transform.localPosition = new Vector3(0, 0, 0);

        boxCollider2D.enabled = true;
        isOnGroundCheck = true;

    }
    void Update()
    {
        AnimCheck();

        if (isOnGroundCheck)
        {
            IsGroundCheck();
        }

        DircetionCheck();
        MovePositionCheck();

        // While isApple is set, the apple child is shown and world z is forced to -1 every frame;
        // otherwise the apple is hidden and z is 0.
        if (isApple == true)
        {
            this.apple.gameObject.active = true;
            this.transform.position = new Vector3(transform.position.x, transform.position.y, -1);
        }
        else if (isApple == false)
        {
            this.apple.gameObject.active = false;
            this.transform.position = new Vector3(transform.position.x, transform.position.y, 0);
        }
    }

    public void Jump()
    {
        if (isApple == true)
        {
            // With the apple, the jump is weaker (10 instead of 20), and a copy of appleObject
            // spawns one unit above this object.
            rigidbody2D.velocity = new Vector2(0, 10);
            GameObject obj =  Instantiate(appleObject, new Vector3(transform.position.x, transform.position.y+1, transform.position.z), Quaternion.identity);
            obj.active = true;
        }
        else if (isApple == false)
        {
            rigidbody2D.velocity = new Vector2(0, 20);
        }

        // With the ground check off, isOnGround stays false, so AnimCheck keeps playing Defeat
        // until InitializationObject runs.
        boxCollider2D.enabled = false;
        isOnGroundCheck = false;

        isOnGround = false;
    }

    public void GoMovePositon(float x,float time)
    {
        this.positionX = x;
        // After time seconds, StartMove sets isMove. Direction comes from isRight, not from
        // comparing the current x with the target.
        Invoke("StartMove", time);

    }
    void StartMove()
    {
   
        isMove = true;
    }

    void MovePositionCheck()
    {
        if (isMove == true)
        {
 
            // Moves at 2.5 units per second and stops once x reaches or passes the target. For
            // example, with isRight true, x at 1 and a target of 3, it moves right until x >= 3. A
            // target behind the facing direction passes the test at once, so the move ends on its
            // first frame.
            if (isRight == true)
            {
                rigidbody2D.velocity = new Vector2(2.5f, rigidbody2D.velocity.y);

                if (transform.position.x >= positionX)
                {
                    isMove = false;
                    rigidbody2D.velocity = new Vector2(0, rigidbody2D.velocity.y);

                }
            }
            else if (isRight == false)
            {
                rigidbody2D.velocity = new Vector2(-2.5f, rigidbody2D.velocity.y);
                if (transform.position.x <= positionX)
                {
                    isMove = false;
                    rigidbody2D.velocity = new Vector2(0, rigidbody2D.velocity.y);
                }
            }
        }
    }
    void DircetionCheck()
    {
 
        if(isRight == false)
        {
            // Facing right mirrors the sprite with an x scale of -1.
            this.transform.localScale = new Vector3(1, 1, 1);
        }
        else if(isRight == true)
        {
            this.transform.localScale = new Vector3(-1, 1, 1);
        }
    }

    void IsGroundCheck()
    {
        Vector2 start = new Vector2(transform.position.x - 0.4f, transform.position.y + 1.4f);
        Vector2 end = Vector2.up * 0.1f;

        Debug.DrawRay(start, end, Color.red);

        // Three downward rays start 1.4 below the centre at x offsets of 0, -0.475 and +0.475,
        // each 0.15 long. A hit from any of them on groundLayer counts as grounded.
        Vector2 start2 = new Vector2(transform.position.x, transform.position.y - 1.4f);
        Vector2 end2 = Vector2.down * 0.15f;
        float dis = 0.15f;

        Debug.DrawRay(start2, end2, Color.red);

        RaycastHit2D raycast = Physics2D.Raycast(start2, end2, dis, groundLayer);

        Vector2 start3 = new Vector2(transform.position.x - 0.475f, transform.position.y - 1.4f);
        Vector2 end3 = Vector2.down * 0.15f;
        float dis2 = 0.15f;

        Debug.DrawRay(start3, end3, Color.red);

        RaycastHit2D raycast2 = Physics2D.Raycast(start3, end3, dis2, groundLayer);

        Vector2 start4 = new Vector2(transform.position.x + 0.475f, transform.position.y - 1.4f);
        Vector2 end4 = Vector2.down * 0.15f;
        float dis3 = 0.15f;

        Debug.DrawRay(start4, end4, Color.red);

        RaycastHit2D raycast3 = Physics2D.Raycast(start4, end4, dis3, groundLayer);


        if (raycast.collider == null && raycast2.collider == null && raycast3.collider == null)
        {
            isOnGround = false;
            return;
        }
        else if (raycast.collider != null || raycast2.collider != null || raycast3.collider != null)
        {
            isOnGround = true;
        }
    }
}
