/*
 * Runs a timed chain that, every half second after the object starts, switches on the next object
 * in the explosion array and erases a fixed group of tiles for that step. Start schedules the
 * first Explosion call. Each Explosion call activates explosion[count], schedules the next call,
 * has BoxExplosion clear the cells for the current count, and only then advances count. The shared
 * count field is both the array index and the stage selector in BoxExplosion, and the chain stops
 * on the first call where count has reached explosion.Length. Together, the twelve stages clear
 * columns x = -15 through 13 from left to right.
 */
using UnityEngine;
using UnityEngine.Tilemaps;

public class Switch1_4Script : MonoBehaviour
{
    /// <summary>
    /// These effects are switched on one per step, in array order, and the array's length sets how
    /// many steps run. With 12 entries the steps happen at 0.5, 1.0 and so on up to 6.0 seconds,
    /// and a final call at 6.5 seconds does nothing. BoxExplosion only has stages for counts 0 to
    /// 11.
    /// </summary>
    [SerializeField]GameObject[] explosion;
    /// <summary>
    /// Index of the next step; it starts at 0 as an unassigned field, rises by one per step and is
    /// not reset anywhere in this class, so the sequence runs through only once per instance.
    /// </summary>
    int count;
    /// <summary>
    /// Each of these three Tilemap references is used only to reach a TilemapScript component on
    /// the same GameObject. The tiles removed belong to that component's tilemap field, which is
    /// not necessarily this Tilemap itself.
    /// </summary>
    [SerializeField]Tilemap tilemapColliderMap;
    [SerializeField]Tilemap tilemapColliderBox;
    /// <summary>
    /// Only stages 7 and 8 touch this map; between them they clear x = 1 to 5 on rows -5, -6 and
    /// -9, the same cells the collider map loses in those stages.
    /// </summary>
    [SerializeField]Tilemap tilemapFakeMap;
    /// <summary>
    /// Stage 7 switches off two objects from this array, so it needs at least two entries.
    /// </summary>
    [SerializeField]GameObject[] trap4_1;

    // Start is called before the first frame update
    void Start()
    {
        // Invoke takes the method by its name as a string, so renaming Explosion would quietly
        // stop the chain. The first effect appears half a second after Start, not at once.
        Invoke("Explosion", 0.5f);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Each call re-arms itself with another 0.5 second Invoke while the guard holds, so Update
    /// needs no logic to drive the sequence.
    /// </summary>
    void Explosion()
    {
        // Once count equals the array length, the call neither activates nor reschedules, which
        // ends the chain.
        if(count < explosion.Length)
        {
            explosion[count].active = true;

            // The next call is only scheduled when this step is taken, so the timer and the guard
            // together bound the number of steps.
            Invoke("Explosion", 0.5f);
            // This is called before the increment, so BoxExplosion sees the index of the effect
            // just activated: the first call runs stage 0, not stage 1.
            BoxExplosion();
            count++;
        }
    }
    /// <summary>
    /// Removes tiles by setting cells to null. Each stage clears two or three adjacent columns on
    /// rows -5, -6 and -9 of the collider map, plus one cell on row -8 of the box map. Rows -7 and
    /// -8 of the collider map are left as they are. A count with no matching branch, such as 12 or
    /// above, clears nothing.
    /// </summary>
    void BoxExplosion()
    {
        if (count == 0)
        {
            // Each line looks up TilemapScript afresh, so pointing a stage at another map means
            // changing every line of that stage. Stage 0 covers x = -15 and -14.
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-15, -5, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-15, -6, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-15, -9, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-14, -5, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-14, -6, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-14, -9, 0), null);
            // In two-column stages the row -8 box cell sits at the left column of the pair. In
            // three-column stages such as stage 2 it sits at the middle column, for example x =
            // -10 for columns -11 to -9.
            tilemapColliderBox.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-15, -8, 0), null);
        }
        else if(count == 1)
        {
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-13, -5, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-13, -6, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-13, -9, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-12, -5, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-12, -6, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-12, -9, 0), null);
            tilemapColliderBox.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-13, -8, 0), null);
        }
        else if (count == 2)
        {
            // This three-column stage clears x = -11, -10 and -9. That keeps the sweep continuous
            // between stage 1's x = -13 and -12 and stage 3's x = -8 and -7.
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-11, -5, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-11, -6, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-11, -9, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-10, -5, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-10, -6, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-10, -9, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-9, -5, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-9, -6, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-9, -9, 0), null);
            tilemapColliderBox.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-10, -8, 0), null);

        }
        else if (count == 3)
        {
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-8, -5, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-8, -6, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-8, -9, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-7, -5, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-7, -6, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-7, -9, 0), null);
            tilemapColliderBox.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-8, -8, 0), null);
        }
        else if (count == 4)
        {
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-6, -5, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-6, -6, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-6, -9, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-5, -5, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-5, -6, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-5, -9, 0), null);
            tilemapColliderBox.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-6, -8, 0), null);
        }
        else if (count == 5)
        {
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-4, -5, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-4, -6, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-4, -9, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-3, -5, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-3, -6, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-3, -9, 0), null);
            tilemapColliderBox.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-4, -8, 0), null);
        }
        else if (count == 6)
        {
            // Stage 6 is another three-column step, x = -2 to 0, with its box cell at the middle
            // column x = -1.
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-2, -5, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-2, -6, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-2, -9, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-1, -5, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-1, -6, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-1, -9, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(0, -5, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(0, -6, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(0, -9, 0), null);
            tilemapColliderBox.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(-1, -8, 0), null);
        }
        else if (count == 7)
        {
            // Stage 7 clears collider columns 1 to 3 but clears the fake map only at columns 1 and
            // 2; fake-map column 3 is left for stage 8.
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(1, -5, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(1, -6, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(1, -9, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(2, -5, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(2, -6, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(2, -9, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(3, -5, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(3, -6, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(3, -9, 0), null);
            tilemapFakeMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(1, -5, 0), null);
            tilemapFakeMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(1, -6, 0), null);
            tilemapFakeMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(1, -9, 0), null);
            tilemapFakeMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(2, -5, 0), null);
            tilemapFakeMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(2, -6, 0), null);
            tilemapFakeMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(2, -9, 0), null);
            // Both trap objects are deactivated in the same step that removes the box cell at x =
            // 2.
            trap4_1[0].active = false;
            trap4_1[1].active = false;
            tilemapColliderBox.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(2, -8, 0), null);
        }
        else if (count == 8)
        {
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(4, -5, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(4, -6, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(4, -9, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(5, -5, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(5, -6, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(5, -9, 0), null);
            // Stage 8 clears fake-map columns 3, 4 and 5, one column wider than its own collider
            // columns 4 and 5.
            tilemapFakeMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(4, -5, 0), null);
            tilemapFakeMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(4, -6, 0), null);
            tilemapFakeMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(4, -9, 0), null);
            tilemapFakeMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(3, -5, 0), null);
            tilemapFakeMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(3, -6, 0), null);
            tilemapFakeMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(3, -9, 0), null);
            tilemapFakeMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(5, -5, 0), null);
            tilemapFakeMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(5, -6, 0), null);
            tilemapFakeMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(5, -9, 0), null);
            tilemapColliderBox.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(4, -8, 0), null);
        }
        else if (count == 9)
        {
            // Stage 9 clears three columns, x = 6 to 8, with its box cell at the middle column x =
            // 7.
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(6, -5, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(6, -6, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(6, -9, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(7, -5, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(7, -6, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(7, -9, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(8, -5, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(8, -6, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(8, -9, 0), null);
            tilemapColliderBox.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(7, -8, 0), null);

        }
        else if (count == 10)
        {
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(9, -5, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(9, -6, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(9, -9, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(10, -5, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(10, -6, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(10, -9, 0), null);
            tilemapColliderBox.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(9, -8, 0), null);

        }
        else if (count == 11)
        {
            // The last stage, count 11, clears x = 11 to 13, the right end of the sweep. It only
            // runs if the explosion array has at least twelve entries.
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(11, -5, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(11, -6, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(11, -9, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(12, -5, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(12, -6, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(12, -9, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(13, -5, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(13, -6, 0), null);
            tilemapColliderMap.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(13, -9, 0), null);
            tilemapColliderBox.GetComponent<TilemapScript>().tilemap.SetTile(new Vector3Int(12, -8, 0), null);

        }
    }


}
