/*
 * Once this object passes x 216.6, it removes the tiles at x 218, y 0 to 2 and activates two
 * spikes; isDest makes that happen a single time.
 */
using UnityEngine;

public class DashMouseBroken1_4 : MonoBehaviour
{
    private bool isDest;
    [SerializeField]
    private TilemapScript tilemapScript;
    [SerializeField]
    private GameObject[] spike;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // This is checked every frame, so the break happens on the first frame past the line.
        if(this.transform.position.x > 216.6f)
        {
            if (isDest == false)
            {
                isDest = true;
                tilemapScript.RemoveCellAll(new Vector3Int(218, 2, 0));
                tilemapScript.RemoveCellAll(new Vector3Int(218, 1, 0));
                tilemapScript.RemoveCellAll(new Vector3Int(218, 0, 0));
                spike[0].active = true;
                spike[1].active = true;
            }
        }
    }
}
