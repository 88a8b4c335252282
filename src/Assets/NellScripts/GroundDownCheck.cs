/*
 * The physics callbacks set isOnGround while a collider on a ground layer stays in this trigger
 * and clear it when one leaves.
 */
using UnityEngine;

// 脚下的地面检测：碰撞体碰着地面图层时 isOnGround 为真。
public class GroundDownCheck : MonoBehaviour
{
    public LayerMask groundLayer;
    public bool isOnGround;

    void OnTriggerStay2D(Collider2D collision)
    {
        // The shift binds tighter than &, so this tests the bit for the collider's layer; for
        // example, layer 8 checks bit 256.
        if ((groundLayer & 1 << collision.gameObject.layer) != 0) isOnGround = true;
    }

    void OnTriggerExit2D(Collider2D collision)
    {
        // Leaving any single ground collider clears the flag. If another one is still touching,
        // the next OnTriggerStay2D sets it again.
        if ((groundLayer & 1 << collision.gameObject.layer) != 0) isOnGround = false;
    }
}
