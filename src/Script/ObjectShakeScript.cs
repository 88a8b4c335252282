/*
 * While isShake is set, each frame moves the object by range, alternating right and left along
 * local x.
 */
using UnityEngine;

//物体左右抖动（对话中被点名的物体）。
public class ObjectShakeScript : MonoBehaviour
{
    public bool isShake;
    [SerializeField] private float range = 0.05f;
    private int part;

    void Update()
    {
        if (isShake)
        {
            //左右交替，两帧回到原位
            transform.localPosition = new Vector3(transform.localPosition.x + (part == 0 ? range : -range), transform.localPosition.y, transform.localPosition.z);
            // part flips between 0 and 1 each frame, so the shake follows the frame rate: at 60
            // fps the direction changes 60 times a second.
            part = 1 - part;
        }
    }
}
