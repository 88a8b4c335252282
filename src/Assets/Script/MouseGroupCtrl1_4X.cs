/*
 * This works the same way as the forward-facing group controller, but it reads the camera's x
 * instead of a character's and handles eight groups. The groups are switched on as the camera
 * moves toward smaller x. Group 1 sits at 265–320, and each later group sits lower, down to group
 * 8 at x ≤ 60. The first element of each group again marks whether that group has already been
 * switched on. Neighbouring ranges overlap, so one camera position can switch on two groups at
 * once.
 */
using UnityEngine;

public class MouseGroupCtrl1_4X : MonoBehaviour
{
    [SerializeField]
    private GameObject cameraObj;
    [SerializeField]
    private GameObject[] MouseGroupPart1;
    [SerializeField]
    private GameObject[] MouseGroupPart2;
    [SerializeField]
    private GameObject[] MouseGroupPart3;
    [SerializeField]
    private GameObject[] MouseGroupPart4;
    [SerializeField]
    private GameObject[] MouseGroupPart5;
    [SerializeField]
    private GameObject[] MouseGroupPart6;
    [SerializeField]
    private GameObject[] MouseGroupPart7;
    [SerializeField]
    private GameObject[] MouseGroupPart8;
    void Start()
    {

    }
    void Update()
    {
        // If element 0 is already active, group 1 is skipped without touching its other elements.
        if (MouseGroupPart1[0].active == false)
        {
            // Both bounds are inclusive. A camera at x = 290 lies in group 1 (265–320) and in
            // group 2 (203–292), so both groups switch on in the same frame.
            if (cameraObj.transform.position.x >= 265 && cameraObj.transform.position.x <= 320)
            {
                for (int i = 0; i < MouseGroupPart1.Length; i++)
                {
                    MouseGroupPart1[i].active = true;
                }
            }
        }
        if (MouseGroupPart2[0].active == false)
        {
            if (cameraObj.transform.position.x >= 203 && cameraObj.transform.position.x <= 292)
            {
                for (int i = 0; i < MouseGroupPart2.Length; i++)
                {
                    MouseGroupPart2[i].active = true;
                }
            }
        }
        if (MouseGroupPart3[0].active == false)
        {
            if (cameraObj.transform.position.x >= 168 && cameraObj.transform.position.x <= 235)
            {
                for (int i = 0; i < MouseGroupPart3.Length; i++)
                {
                    MouseGroupPart3[i].active = true;
                }
            }
        }
        // Group 4 (140–200) overlaps group 3 (168–235) and group 5 (100–172). A camera at x = 170
        // switches on all three.
        if (MouseGroupPart4[0].active == false)
        {
            if (cameraObj.transform.position.x >= 140 && cameraObj.transform.position.x <= 200)
            {
                for (int i = 0; i < MouseGroupPart4.Length; i++)
                {
                    MouseGroupPart4[i].active = true;
                }
            }
        }
        if (MouseGroupPart5[0].active == false)
        {
            if (cameraObj.transform.position.x >= 100 && cameraObj.transform.position.x <= 172)
            {
                for (int i = 0; i < MouseGroupPart5.Length; i++)
                {
                    MouseGroupPart5[i].active = true;
                }
            }
        }
        if (MouseGroupPart6[0].active == false)
        {
            if (cameraObj.transform.position.x >= 60 && cameraObj.transform.position.x <= 123)
            {
                for (int i = 0; i < MouseGroupPart6.Length; i++)
                {
                    MouseGroupPart6[i].active = true;
                }
            }
        }
        if (MouseGroupPart7[0].active == false)
        {
            if (cameraObj.transform.position.x >= 34 && cameraObj.transform.position.x <= 92)
            {
                for (int i = 0; i < MouseGroupPart7.Length; i++)
                {
                    MouseGroupPart7[i].active = true;
                }
            }
        }
        if (MouseGroupPart8[0].active == false)
        {
            // There is no lower bound, so any x up to 60, negative values included, triggers group
            // 8. At x = 50, group 7 (34–92) also switches on.
            if (cameraObj.transform.position.x <= 60)
            {
                for (int i = 0; i < MouseGroupPart8.Length; i++)
                {
                    MouseGroupPart8[i].active = true;
                }
            }
        }
    }
}
