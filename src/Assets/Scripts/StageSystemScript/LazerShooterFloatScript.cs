/*
 * While isOn is set, each physics step pins the body with zero velocity and zero gravity. Once
 * isOn is false, the body gets back the gravity scale it had at Start.
 */
using UnityEngine;

//激光炮浮在空中；关掉后交给重力和关卡脚本。
public class LazerShooterFloatScript : MonoBehaviour
{
    public bool isOn = true;
    private Rigidbody2D rigidbody2D;
    private float gravityScale;

    void Start()
    {
        rigidbody2D = GetComponent<Rigidbody2D>();
        // Saved before any pinning, so turning the float off restores the designed gravity instead
        // of 0.
        gravityScale = rigidbody2D.gravityScale;
    }

    void FixedUpdate()
    {
        if (isOn)
        {
            rigidbody2D.velocity = Vector2.zero;
            rigidbody2D.gravityScale = 0;
        }
        else
        {
            rigidbody2D.gravityScale = gravityScale;
        }
    }
}
