/*
 * Moves speed units per second along its local axes every frame, with no end point. The default
 * rises 2 units per second.
 */
using UnityEngine;

// 尖刺组：TrapScript 启用本脚本后，整组按速度移动。
public class SpikeGroup4_4Script : MonoBehaviour
{
    [SerializeField] private Vector2 speed = new Vector2(0, 2f);

    void Update()
    {
        transform.Translate(speed.x * Time.deltaTime, speed.y * Time.deltaTime, 0);
    }
}
