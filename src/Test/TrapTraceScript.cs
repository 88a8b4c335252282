/*
 * Runs scripted level traps one frame at a time. While traceOpen is true, Update calls
 * TraceAction, which uses the actionNumber string to pick one ActionX_Y routine. Each routine
 * reads positions or life flags of entries in targetObjects, whose meaning per index differs from
 * routine to routine, and uses part as a step counter so each stage fires once and in order.
 * Stages destroy tilemap cells through TilemapScript, toggle objects, start DOTween moves, spawn
 * copies of objects, play audio or shake the camera. Most routines end by clearing traceOpen,
 * which stops all further calls.
 */
using Com.LuisPedroFonseca.ProCamera2D;
using DG.Tweening;
using System;
using UnityEngine;

public class TrapTraceScript : MonoBehaviour
{
    /// <summary>
    /// Must match one of the routine keys exactly, for example "6-1" or "6-10". Any other value
    /// makes TraceAction do nothing each frame.
    /// </summary>
    public string actionNumber;
    /// <summary>
    /// Indexes are fixed per routine. For example, in Action2_1 index 0 is the tilemap, 1 is the
    /// tracked object and 2 is the object being toggled. A missing index throws inside Update.
    /// </summary>
    public GameObject[] targetObjects;
    /// <summary>
    /// Nothing in this class sets this to true; it is only ever cleared once a routine finishes.
    /// </summary>
    public bool traceOpen;
    /// <summary>
    /// Stage counter that every routine compares against, starting from 0. It keeps its inspector
    /// value when the script starts.
    /// </summary>
    public int part;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (traceOpen == true)
        {
            TraceAction();
        }
    }

    /// <summary>
    /// The checks are independent ifs, but actionNumber can match only one string, so at most one
    /// routine runs per frame.
    /// </summary>
    private void TraceAction() 
    {
        if (actionNumber == "6-1") 
        {
            Action6_1();
            // Runs every frame while "6-1" is active, even in the frame where Action6_1 has just
            // destroyed targetObjects[0] and cleared traceOpen. Any exception is swallowed, for
            // example a missing index or a missing TilemapScript.
            try 
            {
                targetObjects[1].GetComponent<TilemapScript>().DestoryCellAllCube(new Vector3Int(142, 3, 0));
            }
            catch 
            {
                
            }
        }

        if (actionNumber == "2-1") 
        {
            Action2_1();
        }

        if (actionNumber == "4-1")
        {
            Action4_1();
        }

        if (actionNumber == "4-2") 
        {
            Action4_2();
        }

        if (actionNumber == "6-1X")
        {
            Action6_1X();
        }
        
        if (actionNumber == "6-2")
        {
            Action6_2();
        }

        if (actionNumber == "6-3")
        {
            Action6_3();
        }

        if (actionNumber == "6-4")
        {
            Action6_4();
        }

        if (actionNumber == "6-5")
        {
            Action6_5();
        }

        if (actionNumber == "6-6") 
        {
            Action6_6();
        }

        if (actionNumber == "6-7")
        {
            Action6_7();
        }

        if (actionNumber == "6-8")
        {
            Action6_8();
        }

        if (actionNumber == "6-9")
        {
            Action6_9();
        }

        if (actionNumber == "6-10")
        {
            Action6_10();
        }
    }

    /// <summary>
    /// The stages are checked in order within a single call and each one sees the part value set by
    /// the stage before it. If the object drops from y -3 to -8 in one frame with part at 1, stages
    /// 1 through 5 all fire in that same frame.
    /// </summary>
    private void Action2_1()
    { 
        // This range test has no part guard, so it is re-evaluated every frame until the routine
        // finishes. Object 2 is active only while object 1's local x lies between 140 and 153
        // inclusive.
        if (targetObjects[1].transform.localPosition.x <= 153f && targetObjects[1].transform.localPosition.x >= 140f)
        {
            targetObjects[2].active = true;
        }
        else 
        {
            targetObjects[2].active = false;
        }

        // Clears column x=135, rows 0 down to -5: the loop index i runs from 0 to 5, giving y = 0
        // - i.
        if (targetObjects[1].transform.localPosition.x <= 137.44f && part == 0)
        {
            for (int i = 0; i < 6; i++)
            {
                targetObjects[0].GetComponent<TilemapScript>().DestoryCellAllCube(new Vector3Int(135, 0 + (-i), 0));
            }
            part = 1;
        }

        // Each later stage waits for a drop one unit lower than the last. For example, at local y
        // -4.0 with part 1, row -6 is cleared for x 152 to 157.
        if (targetObjects[1].transform.localPosition.y < -3.5f && part == 1)
        {
            for (int i = 0; i < 6; i++)
            {
                targetObjects[0].GetComponent<TilemapScript>().DestoryCellAllCube(new Vector3Int(152+i, -6, 0));
            }
            part = 2;
        }

        if (targetObjects[1].transform.localPosition.y < -4.5f && part == 2)
        {
            targetObjects[0].GetComponent<TilemapScript>().DestoryCellAllCube(new Vector3Int(156, -7, 0));
            targetObjects[0].GetComponent<TilemapScript>().DestoryCellAllCube(new Vector3Int(153, -7, 0));
            targetObjects[0].GetComponent<TilemapScript>().DestoryCellAllCube(new Vector3Int(154, -7, 0));
            targetObjects[0].GetComponent<TilemapScript>().DestoryCellAllCube(new Vector3Int(155, -7, 0));
            targetObjects[0].GetComponent<TilemapScript>().DestoryCellAllCube(new Vector3Int(157, -7, 0));
            part = 3;
        }

        if (targetObjects[1].transform.localPosition.y < -5.5f && part == 3)
        {
            targetObjects[0].GetComponent<TilemapScript>().DestoryCellAllCube(new Vector3Int(156, -8, 0));
            targetObjects[0].GetComponent<TilemapScript>().DestoryCellAllCube(new Vector3Int(157, -8, 0));
            targetObjects[0].GetComponent<TilemapScript>().DestoryCellAllCube(new Vector3Int(154, -8, 0));
            targetObjects[0].GetComponent<TilemapScript>().DestoryCellAllCube(new Vector3Int(155, -8, 0));
            part = 4;
        }

        if (targetObjects[1].transform.localPosition.y < -6.5f && part == 4)
        {
            targetObjects[0].GetComponent<TilemapScript>().DestoryCellAllCube(new Vector3Int(156, -9, 0));
            targetObjects[0].GetComponent<TilemapScript>().DestoryCellAllCube(new Vector3Int(157, -9, 0));
            targetObjects[0].GetComponent<TilemapScript>().DestoryCellAllCube(new Vector3Int(158, -9, 0));
            targetObjects[0].GetComponent<TilemapScript>().DestoryCellAllCube(new Vector3Int(155, -9, 0));
            part = 5;
        }

        // Last stage: clears row -10 for x 155 to 159 and stops tracing.
        if (targetObjects[1].transform.localPosition.y < -7.5f && part == 5)
        {
            for (int i = 0; i < 5; i++)
            {
                targetObjects[0].GetComponent<TilemapScript>().DestoryCellAllCube(new Vector3Int(155 + i, -10, 0));
            }
            part = 6;
            traceOpen = false;
        }
    }

    /// <summary>
    /// Fires once, the first time object 2's local x passes 44.68003. Object 1 is then shown,
    /// object 3 is hidden, the conveyor is stopped and tracing ends.
    /// </summary>
    private void Action4_1()
    {
        if (targetObjects[2].transform.localPosition.x > 44.68003f && part == 0)
        {
            // GetTile returns null for an empty cell, so .name then throws. The catch skips only
            // the belt removal; the steps after the try still run.
            try
            {
                if (targetObjects[0].GetComponent<TilemapScript>().tilemap.GetTile(new Vector3Int(43, -6, 0)).name == "R belt")
                {
                    for (int i = 0; i < 4; i++)
                    {
                        targetObjects[0].GetComponent<TilemapScript>().DestoryCellAllCube(new Vector3Int(40 + i, -6, 0));
                    }
                }
            }
            catch 
            {
                
            }
            targetObjects[1].active = true;
            targetObjects[3].active = false;
            targetObjects[4].GetComponent<ConveyorScript>().speed = 0.0f;
            part = 1;
            traceOpen = false;
        }
    }

    private void Action4_2()
    {
        // This check comes before the x > 78 one. In the frame where it sets part to 1, the next
        // block is therefore skipped and does not re-activate object 0.
        if (targetObjects[1].transform.localPosition.x > 109 && part == 0)
        {
            targetObjects[0].active = false;
            part = 1;
            traceOpen = false;
        }

        // Keeps object 0 active from local x 78 until x passes 109. For example, at x 120 in the
        // very first frame, the object is hidden immediately and is never shown.
        if (targetObjects[1].transform.localPosition.x > 78 && part == 0)
        {
            targetObjects[0].active = true;
        }
    }

    /// <summary>
    /// Tracing is never cleared here. While the trace stays open, a copy of object 0 is spawned at
    /// (218, 12), and part = 1 blocks further spawns until Action6_10X resets it.
    /// </summary>
    private void Action6_10()
    {
        if (part == 0)
        {
            GameObject i = Instantiate(targetObjects[0], new Vector3(218, 12, 0), Quaternion.identity);
            i.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeRotation;
            i.GetComponent<MouseScript>().terminatorShootCD = 0.9f;
            part = 1;
            // Invoke looks the method up by its string name, so renaming Action6_10X stops the
            // reset without any compile error. With the 0.25 s delay this gives about four spawns
            // per second.
            Invoke("Action6_10X", 0.25f);
        }
    }

    void Action6_10X()
    {
        part = 0;
    }

    /// <summary>
    /// Starts a one-second tween toward local y 6. Because DOTween moves the transform over time,
    /// the y &gt; 4 check passes partway through the tween, and the tween keeps running after the
    /// collider is disabled.
    /// </summary>
    private void Action6_9()
    {
        if (part == 0)
        {
            targetObjects[0].transform.DOLocalMoveY(6, 1);
            part = 1;
        }

        if (targetObjects[0].transform.localPosition.y > 4 && part == 1)
        {
            targetObjects[0].GetComponent<BoxCollider2D>().enabled = false;
            part = 2;
            traceOpen = false;
        }
    }

    /// <summary>
    /// Object 0 falls and object 1 is the tilemap. Each one-unit drop below -6.5 clears one row,
    /// moving down from row -2. Rows -2 and -3 are cleared only at x 206 and 207; rows -4 to -9 are
    /// cleared at x 204 to 207.
    /// </summary>
    private void Action6_8()
    {
        if (targetObjects[0].transform.localPosition.y < -6.5 && part == 0) 
        {
            targetObjects[1].GetComponent<TilemapScript>().DestoryCellAllCube(new Vector3Int(206, -2, 0));
            targetObjects[1].GetComponent<TilemapScript>().DestoryCellAllCube(new Vector3Int(207, -2, 0));
            part = 1;
        }

        if (targetObjects[0].transform.localPosition.y < -7.5 && part == 1)
        {
            targetObjects[1].GetComponent<TilemapScript>().DestoryCellAllCube(new Vector3Int(206, -3, 0));
            targetObjects[1].GetComponent<TilemapScript>().DestoryCellAllCube(new Vector3Int(207, -3, 0));
            part = 2;
        }

        if (targetObjects[0].transform.localPosition.y < -8.5 && part == 2)
        {
            targetObjects[1].GetComponent<TilemapScript>().DestoryCellAllCube(new Vector3Int(204, -4, 0));
            targetObjects[1].GetComponent<TilemapScript>().DestoryCellAllCube(new Vector3Int(205, -4, 0));
            targetObjects[1].GetComponent<TilemapScript>().DestoryCellAllCube(new Vector3Int(206, -4, 0));
            targetObjects[1].GetComponent<TilemapScript>().DestoryCellAllCube(new Vector3Int(207, -4, 0));
            part = 3;
        }

        if (targetObjects[0].transform.localPosition.y < -9.5 && part == 3)
        {
            targetObjects[1].GetComponent<TilemapScript>().DestoryCellAllCube(new Vector3Int(204, -5, 0));
            targetObjects[1].GetComponent<TilemapScript>().DestoryCellAllCube(new Vector3Int(205, -5, 0));
            targetObjects[1].GetComponent<TilemapScript>().DestoryCellAllCube(new Vector3Int(206, -5, 0));
            targetObjects[1].GetComponent<TilemapScript>().DestoryCellAllCube(new Vector3Int(207, -5, 0));
            part = 4;
        }

        if (targetObjects[0].transform.localPosition.y < -10.5 && part == 4)
        {
            targetObjects[1].GetComponent<TilemapScript>().DestoryCellAllCube(new Vector3Int(204, -6, 0));
            targetObjects[1].GetComponent<TilemapScript>().DestoryCellAllCube(new Vector3Int(205, -6, 0));
            targetObjects[1].GetComponent<TilemapScript>().DestoryCellAllCube(new Vector3Int(206, -6, 0));
            targetObjects[1].GetComponent<TilemapScript>().DestoryCellAllCube(new Vector3Int(207, -6, 0));
            part = 5;
        }

        if (targetObjects[0].transform.localPosition.y < -11.5 && part == 5)
        {
            targetObjects[1].GetComponent<TilemapScript>().DestoryCellAllCube(new Vector3Int(204, -7, 0));
            targetObjects[1].GetComponent<TilemapScript>().DestoryCellAllCube(new Vector3Int(205, -7, 0));
            targetObjects[1].GetComponent<TilemapScript>().DestoryCellAllCube(new Vector3Int(206, -7, 0));
            targetObjects[1].GetComponent<TilemapScript>().DestoryCellAllCube(new Vector3Int(207, -7, 0));
            part = 6;
        }

        if (targetObjects[0].transform.localPosition.y < -12.5 && part == 6)
        {
            targetObjects[1].GetComponent<TilemapScript>().DestoryCellAllCube(new Vector3Int(204, -8, 0));
            targetObjects[1].GetComponent<TilemapScript>().DestoryCellAllCube(new Vector3Int(205, -8, 0));
            targetObjects[1].GetComponent<TilemapScript>().DestoryCellAllCube(new Vector3Int(206, -8, 0));
            targetObjects[1].GetComponent<TilemapScript>().DestoryCellAllCube(new Vector3Int(207, -8, 0));
            part = 7;
        }

        if (targetObjects[0].transform.localPosition.y < -13.5 && part == 7)
        {
            targetObjects[1].GetComponent<TilemapScript>().DestoryCellAllCube(new Vector3Int(204, -9, 0));
            targetObjects[1].GetComponent<TilemapScript>().DestoryCellAllCube(new Vector3Int(205, -9, 0));
            targetObjects[1].GetComponent<TilemapScript>().DestoryCellAllCube(new Vector3Int(206, -9, 0));
            targetObjects[1].GetComponent<TilemapScript>().DestoryCellAllCube(new Vector3Int(207, -9, 0));
            part = 8;
        }

        // Final stage after a longer drop to y -18: it activates object 2 and ends tracing.
        if (targetObjects[0].transform.localPosition.y < -18 && part == 8)
        {
            targetObjects[2].active = true;
            traceOpen = false;
            part = 9;
        }
    }

    /// <summary>
    /// Slides object 1 toward local x -5 over one second. Once it passes -3, its collider is turned
    /// off, object 2 is swapped for objects 3 and 4, and tracing stops.
    /// </summary>
    private void Action6_7()
    {
        if (part == 0)
        {
            targetObjects[1].transform.DOLocalMoveX(-5, 1);
            part = 1;
        }

        if (targetObjects[1].transform.localPosition.x < -3 && part == 1)
        {
            targetObjects[1].GetComponent<BoxCollider2D>().enabled = false;
            part = 2;
            targetObjects[2].active = false;
            targetObjects[3].active = true;
            targetObjects[4].active = true;
            traceOpen = false;
        }
    }

    /// <summary>
    /// Unlike most routines, this one tests world position rather than local position. The collider
    /// is disabled on every call, from the first frame on.
    /// </summary>
    private void Action6_6()
    {
        targetObjects[0].GetComponent<BoxCollider2D>().enabled = false;
        // The first threshold is y 2 and clears row 3. The next stages are at 6, 7, 8 and 9 and
        // clear rows 7 to 10 at x 211 and 212.
        if (targetObjects[0].transform.position.y > 2 && part == 0)
        {
            targetObjects[1].GetComponent<TilemapScript>().DestoryCellAllCube(new Vector3Int(211, 3, 0));
            targetObjects[1].GetComponent<TilemapScript>().DestoryCellAllCube(new Vector3Int(212, 3, 0));
            part = 1;
        }

        if (targetObjects[0].transform.position.y > 6 && part == 1)
        {
            targetObjects[1].GetComponent<TilemapScript>().DestoryCellAllCube(new Vector3Int(211, 7, 0));
            targetObjects[1].GetComponent<TilemapScript>().DestoryCellAllCube(new Vector3Int(212, 7, 0));
            part = 2;
        }

        if (targetObjects[0].transform.position.y > 7 && part == 2)
        {
            targetObjects[1].GetComponent<TilemapScript>().DestoryCellAllCube(new Vector3Int(211, 8, 0));
            targetObjects[1].GetComponent<TilemapScript>().DestoryCellAllCube(new Vector3Int(212, 8, 0));
            part = 3;
        }

        if (targetObjects[0].transform.position.y > 8 && part == 3)
        {
            targetObjects[1].GetComponent<TilemapScript>().DestoryCellAllCube(new Vector3Int(211, 9, 0));
            targetObjects[1].GetComponent<TilemapScript>().DestoryCellAllCube(new Vector3Int(212, 9, 0));
            part = 4;
        }

        if (targetObjects[0].transform.position.y > 9 && part == 4)
        {
            targetObjects[1].GetComponent<TilemapScript>().DestoryCellAllCube(new Vector3Int(211, 10, 0));
            targetObjects[1].GetComponent<TilemapScript>().DestoryCellAllCube(new Vector3Int(212, 10, 0));
            part = 5;
            traceOpen = false;
        }
    }

    /// <summary>
    /// Waits for the MouseScript on object 0 to report isLife false, then swaps object 1 for object
    /// 2 once.
    /// </summary>
    private void Action6_5()
    {
        if (targetObjects[0].GetComponent<MouseScript>().isLife == false && part == 0) 
        {
            targetObjects[1].active = false;
            targetObjects[2].active = true;
            part = 1;
            traceOpen = false;
        }
    }

    /// <summary>
    /// When object 0's LeoTerminatorScript reports isLife false, object 1 is tweened to local y -11
    /// over one second, and tracing stops.
    /// </summary>
    private void Action6_4()
    {
        if (targetObjects[0].GetComponent<LeoTerminatorScript>().isLife == false && part == 0)
        {
            targetObjects[1].transform.DOLocalMoveY(-11, 1);
            part = 1;
            traceOpen = false;
        }
    }

    /// <summary>
    /// A destroyed Unity object compares equal to null, so this stage fires after object 0 has been
    /// destroyed. traceOpen stays true, but part = 1 keeps the stage from repeating.
    /// </summary>
    private void Action6_3()
    {
        if (targetObjects[0] == null && part == 0)
        {
            targetObjects[1].GetComponent<DietratAnimScript>().isCanScare = true;
            targetObjects[2].active = true;
            targetObjects[3].GetComponent<AudioSource>().Play(); 
            part = 1;

            // The integer overload of Random.Range excludes its upper bound, so the index falls
            // between 0 and Count - 1. An empty preset list gives index 0 and throws.
            ShakePreset i = ProCamera2DShake.Instance.ShakePresets[UnityEngine.Random.Range(0 , ProCamera2DShake.Instance.ShakePresets.Count)];
            ProCamera2DShake.Instance.Shake(i);
        }
    }

    /// <summary>
    /// When object 0's mouse dies, three copies are spawned at its position with the same upward
    /// speed of 10. Their horizontal speeds of -1, 0.5 and 2.5 spread them apart.
    /// </summary>
    private void Action6_2()
    {
        if (targetObjects[0].GetComponent<MouseScript>().isLife == false && part == 0)
        {
            GameObject i = Instantiate(targetObjects[1], targetObjects[0].transform.position, Quaternion.identity);
            i.GetComponent<Rigidbody2D>().velocity = new Vector2(-1, 10);

            GameObject j = Instantiate(targetObjects[2], targetObjects[0].transform.position, Quaternion.identity);
            j.GetComponent<Rigidbody2D>().velocity = new Vector2(0.5f, 10);

            GameObject k = Instantiate(targetObjects[3], targetObjects[0].transform.position, Quaternion.identity);
            k.GetComponent<Rigidbody2D>().velocity = new Vector2(2.5f, 10);

            part = 1;
            targetObjects[4].GetComponent<AudioSource>().Play();
            traceOpen = false;
        }
    }

    private void Action6_1X() 
    {

    }

    /// <summary>
    /// Object 0 rises in world y. Crossing 4.5, 5.5 and 6.5 clears rows 7, 8 and 9 for x 142 to
    /// 145.
    /// </summary>
    private void Action6_1()
    {
        if (targetObjects[0].transform.position.y > 4.5f && part == 0)
        {
            for (int i = 0; i < 4; i++)
            {
                targetObjects[1].GetComponent<TilemapScript>().DestoryCellAllCube(new Vector3Int(142 + i, 7, 0));
            }
            part = 1;
        }

        if (targetObjects[0].transform.position.y > 5.5f && part == 1)
        {
            for (int i = 0; i < 4; i++)
            {
                targetObjects[1].GetComponent<TilemapScript>().DestoryCellAllCube(new Vector3Int(142 + i, 8, 0));
            }
            part = 2;
        }

        if (targetObjects[0].transform.position.y > 6.5f && part == 2)
        {
            for (int i = 0; i < 4; i++)
            {
                targetObjects[1].GetComponent<TilemapScript>().DestoryCellAllCube(new Vector3Int(142 + i, 9, 0));
            }
            part = 3;
        }

        // At y 10, object 3 is placed at object 0's x, at y 13 and at object 2's z, then thrown
        // downward at speed 90. Object 0 is destroyed and tracing stops; part stays at 3.
        if (targetObjects[0].transform.position.y > 10f && part == 3)
        {
            targetObjects[2].active = true;
            targetObjects[3].transform.position = new Vector3(targetObjects[0].transform.position.x, 13, targetObjects[2].transform.position.z);
            targetObjects[3].GetComponent<Rigidbody2D>().velocity = new Vector2(0, -90);
            Destroy(targetObjects[0].gameObject);

            traceOpen = false;
        }
    }
}
