using Com.LuisPedroFonseca.ProCamera2D;
using UnityEngine;

public class CinematicsActCity1Script : MonoBehaviour
{
    [SerializeField] private ProCamera2D proCamera2D;
    [SerializeField] private CameraTarget[] cameraTarget;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void Position1()
    {
        proCamera2D.CameraTargets[0] = cameraTarget[0];
    }
    public void Position2()
    {
        proCamera2D.CameraTargets[0] = cameraTarget[1];
    }
}
