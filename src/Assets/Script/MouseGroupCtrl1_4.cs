/*
 * Each frame, this switches on six groups of scene objects once nellObj's x position falls inside
 * the range assigned to that group. The six groups are checked one after another and do not depend
 * on each other. A group is switched on only while its first element is still inactive, so element
 * 0 serves as the "already spawned" marker. Ranges overlap, so at x = 130 both group 2 (100–148)
 * and group 3 (124–172) are switched on in the same frame.
 */
using System.Xml.Serialization;
using UnityEngine;

public class MouseGroupCtrl1_4 : MonoBehaviour
{
    [SerializeField]
    private GameObject nellObj;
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
    void Start()
    {

    }
    void Update()
    {
        //玩家到達該位置
        if (MouseGroupPart1[0].active == false)
        {
            // Both bounds are inclusive, so x = 52 and x = 90 both trigger group 1.
            if (nellObj.transform.position.x >= 52 && nellObj.transform.position.x <= 90)
            {
                for (int i = 0; i < MouseGroupPart1.Length; i++)
                {
                    MouseGroupPart1[i].active = true;
                }
            }
        }
        if (MouseGroupPart2[0].active == false)
        {
            if (nellObj.transform.position.x >= 100 && nellObj.transform.position.x <= 148)
            {
                for (int i = 0; i < MouseGroupPart2.Length; i++)
                {
                    MouseGroupPart2[i].active = true;
                }
            }
        }
        if (MouseGroupPart3[0].active == false)
        {
            if (nellObj.transform.position.x >= 124 && nellObj.transform.position.x <= 172)
            {
                for (int i = 0; i < MouseGroupPart3.Length; i++)
                {
                    MouseGroupPart3[i].active = true;
                }
            }
        }
        if (MouseGroupPart4[0].active == false)
        {
            if (nellObj.transform.position.x >= 150 && nellObj.transform.position.x <= 196)
            {
                for (int i = 0; i < MouseGroupPart4.Length; i++)
                {
                    // Any exception from one element is swallowed here. The loop then goes on and
                    // switches on the remaining elements of group 4.
                    try
                    {
                        MouseGroupPart4[i].active = true;
                    }
                    catch
                    { 
                    }                   
                }
            }
        }
        if (MouseGroupPart5[0].active == false)
        {
            // Groups 5 and 6 have no upper bound. At x = 300, both still trigger if their first
            // element is inactive.
            if (nellObj.transform.position.x >= 185)
            {
                for (int i = 0; i < MouseGroupPart5.Length; i++)
                {
                    MouseGroupPart5[i].active = true;
                }
            }
        }
        if (MouseGroupPart6[0].active == false)
        {
            if (nellObj.transform.position.x >= 215)
            {
                for (int i = 0; i < MouseGroupPart6.Length; i++)
                {
                    MouseGroupPart6[i].active = true;
                }
            }
        }
    }
}
