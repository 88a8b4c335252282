/*
 * Waits for a collider named PlayerHurtZone to enter this trigger. On the next Update it shrinks
 * room 3 of proCamera2DRooms to zero size, sets room 5's y to zero, stops horizontal camera
 * following and destroys this object, so the change is applied once.
 */
using Com.LuisPedroFonseca.ProCamera2D;
using UnityEngine;

public class CameraLock1_3 : MonoBehaviour
{
    [SerializeField] bool isLock = false;
    [SerializeField] CameraFollow cameraFollow;
    [SerializeField] ProCamera2DRooms proCamera2DRooms;
    [SerializeField] ProCamera2D proCamera2D;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (isLock)
        {
            // Destroy takes effect at the end of the frame, so the room edits below still run this
            // frame.
            Destroy(gameObject);
            proCamera2DRooms.Rooms[3].Dimensions.height = 0;
            proCamera2DRooms.Rooms[3].Dimensions.width = 0;
            proCamera2DRooms.Rooms[5].Dimensions.y = 0;
            proCamera2D.FollowHorizontal = false;

            if (cameraFollow.mixXAndY.x >= 246)/*回到指定位置*/
            {
                Destroy(gameObject);
            }
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)

    {
        print(collision.transform.name);
        if (collision.transform.name == "PlayerHurtZone")
        {
            isLock = true;
        }
    }
}
