/*
 * Every frame forces the horizontal velocity to plus or minus speed, depending on isLeft, and
 * keeps the vertical one, so gravity still shapes the path.
 */
using UnityEngine;

/// <summary>
/// 山羊滚出的球：朝 isLeft 的方向一直滚
/// </summary>
public class GoatRollBallScript : MonoBehaviour
{
    public bool isLeft;
    [SerializeField]
    private float speed = 6f;

    void Update()
    {
        Rigidbody2D rigidbody2D = GetComponent<Rigidbody2D>();
        rigidbody2D.velocity = new Vector2(isLeft ? -speed : speed, rigidbody2D.velocity.y);
    }
}
