using UnityEngine;

// 1-4 的移动尖刺：SpikeMove 不为 0 时按它的速度横向移动；TrapScript 置 0 使它停下。
public class Spike1_4Script : MonoBehaviour
{
    public float SpikeMove = -3f;

    void FixedUpdate()
    {
        if (SpikeMove == 0) return;
        Rigidbody2D rigidbody2D = GetComponent<Rigidbody2D>();
        rigidbody2D.velocity = new Vector2(SpikeMove, rigidbody2D.velocity.y);
    }
}
