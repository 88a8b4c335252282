using UnityEngine;

public class UICameraTest : MonoBehaviour
{
    Camera camera;
    int s;

    // Start is called before the first frame update
    void Start()
    {
        camera = GetComponent<Camera>();
        s = camera.cullingMask;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Alpha8))
        {
            if (camera.cullingMask != 0)
            {
                camera.cullingMask = 0;
            }
            else if (camera.cullingMask == 0)
            {
                camera.cullingMask = s;
            }
        }
    }
}
