/*
 * While isRight is set, each physics step forces the horizontal velocity to speed and keeps the
 * vertical one. Once the flag is cleared, the body keeps whatever velocity it last had.
 */
using UnityEngine;

// isRight 为真时，刚体以 speed 向右移动。
public class rigidbodyMoveScript : MonoBehaviour
{
    public bool isRight;
    [SerializeField] private float speed = 5f;

    void FixedUpdate()
    {
        if (!isRight) return;
        Rigidbody2D rigidbody2D = GetComponent<Rigidbody2D>();
        rigidbody2D.velocity = new Vector2(speed, rigidbody2D.velocity.y);
    }
}
