/*
 * Moves left by speed units per second every frame, with no stop or wraparound.
 */
using UnityEngine;

/// <summary>
/// 标题背景：启用后持续横向移动
/// </summary>
public class backgroundGroupScript : MonoBehaviour
{
    [SerializeField]
    private float speed = 1f;//移动速度

    void Update()
    {
        transform.Translate(-speed * Time.deltaTime, 0, 0);
    }
}
