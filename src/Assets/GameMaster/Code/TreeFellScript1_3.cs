/*
 * While isFell is set, each frame turns the tree by fellSpeed degrees per second until it reaches
 * -90, where it stays.
 */
using UnityEngine;

// 1-3 的树：isFell 被设置后向右倒下，转到 -90 度为止。
public class TreeFellScript1_3 : MonoBehaviour
{
    public bool isFell;
    [SerializeField] private float fellSpeed = 90f;

    void Update()
    {
        if (!isFell) return;
        // localEulerAngles returns 0 to 360, so 350 is read as -10. Without this the -90 clamp
        // below would never take effect.
        float z = transform.localEulerAngles.z > 180 ? transform.localEulerAngles.z - 360 : transform.localEulerAngles.z;
        transform.localEulerAngles = new Vector3(0, 0, Mathf.Max(-90f, z - fellSpeed * Time.deltaTime));
    }
}
