/*
 * Drives a character's layered Animators together, so each clip request is sent to every entry of
 * body and all parts play the same state name. Each frame Update first runs JumpCheck, which uses
 * the ground result from the previous frame and the Rigidbody2D vertical velocity to pick a jump
 * clip. It then refreshes isOnGround with three short downward raycasts against groundLayer.
 * JumpOn and JumpOff switch the automatic jump clips on and off, and Animator plays a named clip
 * on request.
 */
using UnityEngine;

public class ShopScenesAnimatorScript : MonoBehaviour
{
    /// <summary>
    /// Every Play call goes to each Animator here; subclasses also play their extra clips on index
    /// 0 alone.
    /// </summary>
    [SerializeField]
    public Animator[] body;
    [SerializeField]
    Rigidbody2D rigidbody2D;
    /// <summary>
    /// While true, JumpCheck overrides the current clip every frame. While false, clips set through
    /// Animator are left alone.
    /// </summary>
    [SerializeField]
    bool jumpCheck;
    public LayerMask groundLayer;
    /// <summary>
    /// Starts true, so before the first ground check JumpCheck treats the character as standing.
    /// </summary>
    public bool isOnGround = true;
    // Start is called before the first frame update
    void Start()
    {
        // Replaces any reference assigned in the Inspector with the Rigidbody2D on this same
        // object.
        rigidbody2D = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        JumpCheck();
        IsGroundCheck();
    }
    void IsGroundCheck() {
        Vector2 headOrigin = new Vector2(transform.position.x - 0.4f, transform.position.y + 1.4f);
        Vector2 headDirection = Vector2.up * 0.1f;
        Debug.DrawRay(headOrigin, headDirection, Color.red);
        float leftLength = 0.15f;
        float rightLength = 0.15f;

        // The three rays start 1.4 units below the pivot at x offsets of -0.475, 0 and +0.475, and
        // each is 0.15 long. A ledge under only the left ray, for example, still counts as ground.
        Vector2 centerOrigin = new Vector2(transform.position.x, transform.position.y - 1.4f);
        Vector2 centerDirection = Vector2.down * 0.15f;
        float centerLength = 0.15f;
        Debug.DrawRay(centerOrigin, centerDirection, Color.red);
        RaycastHit2D centerHit = Physics2D.Raycast(centerOrigin, centerDirection, centerLength, groundLayer);

        Vector2 leftOrigin = new Vector2(transform.position.x - 0.475f, transform.position.y - 1.4f);
        Vector2 leftDirection = Vector2.down * leftLength;
        Debug.DrawRay(leftOrigin, leftDirection, Color.red);
        RaycastHit2D leftHit = Physics2D.Raycast(leftOrigin, leftDirection, leftLength, groundLayer);

        Vector2 rightOrigin = new Vector2(transform.position.x + 0.475f, transform.position.y - 1.4f);
        Vector2 rightDirection = Vector2.down * rightLength;
        Debug.DrawRay(rightOrigin, rightDirection, Color.red);
        RaycastHit2D rightHit = Physics2D.Raycast(rightOrigin, rightDirection, rightLength, groundLayer);

        // Airborne only when all three rays miss; one hit is enough for grounded.
        if (centerHit.collider == null && leftHit.collider == null && rightHit.collider == null)
        {
            isOnGround = false;
        }
        else
        {
            isOnGround = true;
        }
    }
    void JumpCheck() {
        // In the air with jumpCheck on, JumpUp plays above +1 y velocity and JumpDown below -1.
        // Between -1 and +1, near the top of the arc, no clip is requested and the previous one
        // keeps running. Landed with jumpCheck on, Idle is requested every frame.
        if (jumpCheck && !isOnGround)
        {
            if (rigidbody2D.velocity.y > 1f)
            {
                for (int i = 0; i < body.Length; i++)
                {
                    body[i].Play("JumpUp");
                }
            }
            else if (rigidbody2D.velocity.y < -1f)
            {
                for (int i = 0; i < body.Length; i++)
                {
                    body[i].Play("JumpDown");
                }
            }
        }
        else if (jumpCheck && isOnGround)
        {
            for (int i = 0; i < body.Length; i++)
            {
                body[i].Play("Idle");
            }
        }
    }
    public void JumpOn() {
        jumpCheck = true;
    }
    public void JumpOff() {
        jumpCheck = false;
    }
    /// <summary>
    /// Each if is checked on its own against seven fixed names. An unmatched name, including null,
    /// plays nothing, which lets subclasses pass every action through here before checking their
    /// own names.
    /// </summary>
    public void Animator(string action) {
        if (action == "Idle")
        {
            for (int i = 0; i < body.Length; i++)
            {
                body[i].Play("Idle");
            }
        }
        if (action == "Move")
        {
            for (int i = 0; i < body.Length; i++)
            {
                body[i].Play("Move");
            }
        }
        if (action == "Duck")
        {
            for (int i = 0; i < body.Length; i++)
            {
                body[i].Play("Duck");
            }
        }
        if (action == "Attack")
        {
            for (int i = 0; i < body.Length; i++)
            {
                body[i].Play("Attack");
            }
        }
        if (action == "Shoot")
        {
            for (int i = 0; i < body.Length; i++)
            {
                body[i].Play("Shoot");
            }
        }
        if (action == "Defeat")
        {
            for (int i = 0; i < body.Length; i++)
            {
                body[i].Play("Defeat");
            }
        }
        if (action == "Pose")
        {
            for (int i = 0; i < body.Length; i++)
            {
                body[i].Play("Pose");
            }
        }
    }
}
