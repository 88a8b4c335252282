using Com.LuisPedroFonseca.ProCamera2D;
using UnityEngine;

public class CameraShakeCheck : MonoBehaviour
{
    public float shakeTime;
    CameraFollow cameraFollow;
    public bool isWeakShake = false;
    // Start is called before the first frame update
    void Start()
    {
        cameraFollow = GetComponent<CameraFollow>();
    }

    // Update is called once per frame
    void Update()
    {
        shakeTime -= 1 * Time.deltaTime;

        if (shakeTime > 0)
        {
            cameraFollow.isShake = true;
        }
        else
        {
            cameraFollow.isShake = false;
        }

        if (isWeakShake)
        {
            cameraFollow.shakeForce -= 0.01f * Time.deltaTime;
        }
    }
}
