/*
 * Each frame, while isFollow is set, moves the assigned camera object to its own current position
 * clamped into the rectangle from mixXAndY to maxXAndY, keeping its z. When isShake is on, a
 * random vertical jitter of up to shakeForce is added.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour
{
    public float xMargin = 1f;
    public float yMargin = 1f;
    public float xSmooth = 4f;
    public float ySmooth = 4f;
    public Vector2 maxXAndY;
    public Vector2 mixXAndY;
    public float shakeForce = 0.1f;
    public bool isFollow=true;
    public bool isShake;
    public bool isSlideX;
    public bool isSlideY;
    public GameObject camera;
    public Transform player;

    void Awake()
    {
        
    }

    bool CheckXMargin()
    {
        return Mathf.Abs(camera.transform.position.x - player.position.x) > xMargin;
    }
    bool CheckYMargin()
    {
        return Mathf.Abs(camera.transform.position.y - player.position.y) > yMargin;
    }
    // Update is called once per frame
    void Update()
    {
        if (isFollow)
        {
            TrackPlayer();
        }
    }
    void TrackPlayer()
    {
        float targetX = camera.transform.position.x;
        float targetY = camera.transform.position.y;
        // For example, x of 12 with maxXAndY.x of 10 becomes 10.
        targetX = Mathf.Clamp(targetX, mixXAndY.x, maxXAndY.x);
        targetY = Mathf.Clamp(targetY, mixXAndY.y, maxXAndY.y);
        // When time is paused (timeScale 0), shaking is skipped and the camera holds still.
        if (isShake && Time.timeScale != 0)
        {
            // Random.value * 2 - 1 lies in [-1, 1], so with shakeForce 0.1 the y offset is between
            // -0.1 and 0.1.
            camera.transform.position = new Vector3(targetX, targetY + shakeForce * (Random.value * 2 - 1), camera.transform.position.z);
            // A jittered position more than one unit from the clamped target falls back to the
            // unshaken position.
            if (Mathf.Abs(camera.transform.position.x - targetX) > 1)
            {
                camera.transform.position = new Vector3(targetX, targetY, camera.transform.position.z); ;
            }
            if (Mathf.Abs(camera.transform.position.y - targetY) > 1)
            {
                camera.transform.position = new Vector3(targetX, targetY, camera.transform.position.z); ;
            }          
        }
        else
        {
            camera.transform.position = new Vector3(targetX, targetY, camera.transform.position.z);
        }
    }

    void Start()
    {

    }
}
