/*
 * Drops an object straight down to the height dropLimY and then locks it there. Every frame the
 * target object is moved to this object's position. While isDrop is set and the object is still
 * above dropLimY, only vertical motion is left free, the camera shakes, the sound object is active
 * and the gamepad vibrates. Once it reaches the limit, it freezes, snaps to dropLimY, stops all
 * three effects and disables its GridDropScript component.
 */
using UnityEngine;

public class GridDropScript : MonoBehaviour
{
    public bool isDrop;
    public float dropLimY = 0;
    private Rigidbody2D rigidbody2d;
    public CameraFollow cameraFollow;
    public GameObject target;
    public GameObject audioSound;
    private GamePadVibrateScript gamePadVibrateScript;
    /// <summary>
    /// Set to 1 after landing so the landing branch runs only once.
    /// </summary>
    private int part = 0;
     void Start()
    {
        rigidbody2d = GetComponent<Rigidbody2D>();
        // Needs a scene object named GamePadVibrate that carries a GamePadVibrateScript.
        gamePadVibrateScript = GameObject.Find("GamePadVibrate").GetComponent<GamePadVibrateScript>();
    }

    // Update is called once per frame
    void Update()
    {
        target.transform.position = transform.position;

        if (isDrop == true)
        {
            if (transform.position.y > dropLimY)
            {
                // Freezing X and rotation leaves the body free to move only along Y while it
                // falls.
                rigidbody2d.constraints = RigidbodyConstraints2D.FreezePositionX | RigidbodyConstraints2D.FreezeRotation;
                cameraFollow.isShake = true;
                audioSound.active = true;
                gamePadVibrateScript.PadVibrate(1);
            }
            else
            {
                if (part == 0)
                {
                    rigidbody2d.constraints = RigidbodyConstraints2D.FreezeAll;
                    // Snaps to exactly dropLimY, because one frame of falling can carry it below
                    // the limit.
                    transform.position = new Vector3(transform.position.x, dropLimY, transform.position.z);
                    cameraFollow.isShake = false;
                    transform.GetComponent<GridDropScript>().enabled = false;
                    isDrop = false;
                    audioSound.active = false;
                    gamePadVibrateScript.PadVibrate(0);
                    part = 1;
                }
            }
        }
    }
}
