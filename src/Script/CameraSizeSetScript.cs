/*
 * While isReduceCameraSize is set, each frame shrinks Camera.main's orthographic size by
 * reduceSpeed per second until it reaches targetSize. It never enlarges the size; going from 5 to
 * 3 at 0.5 per second takes 4 s.
 */
using UnityEngine;

//对话中把主镜头慢慢拉近到目标大小。
public class CameraSizeSetScript : MonoBehaviour
{
    public bool isReduceCameraSize;
    [SerializeField] private float targetSize = 3f;
    [SerializeField] private float reduceSpeed = 0.5f;

    void Update()
    {
        if (isReduceCameraSize && Camera.main.orthographicSize > targetSize)
        {
            Camera.main.orthographicSize = Mathf.Max(targetSize, Camera.main.orthographicSize - reduceSpeed * Time.deltaTime);
        }
    }
}
