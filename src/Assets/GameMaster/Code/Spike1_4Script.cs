/*
 * Each physics step sets only the horizontal velocity and keeps the vertical one, so gravity still
 * applies.
 */
using UnityEngine;

// 1-4 的移动尖刺：每个物理步以 SpikeMove 的速度横向移动；TrapScript 把它置 0，尖刺就停下。
public class Spike1_4Script : MonoBehaviour
{
    public float SpikeMove = -3f;

    void FixedUpdate()
    {
        Rigidbody2D rigidbody2D = GetComponent<Rigidbody2D>();
        rigidbody2D.velocity = new Vector2(SpikeMove, rigidbody2D.velocity.y);
    }
}
