/*
 * Puts one tilemap cell back after it changes. Start records the tile at vectorInt. Each frame the
 * current tile is compared with that record, and once they differ a one-second countdown begins,
 * after which the recorded tile is written back.
 */
using UnityEngine;
using UnityEngine.Tilemaps;

public class ItemRecoverScript : MonoBehaviour
{
    bool isCountTime;
    float countTime = 0;
    public Tilemap tilemap;
    [SerializeField]
    TileBase[] tile;
    public Grid grid;
    [SerializeField]
    Vector3Int vectorInt;
    // Start is called before the first frame update
    void Start()
    {
        // tile needs at least two slots. Slot 0 keeps the original and slot 1 is overwritten with
        // the current tile every frame.
        tile[0] = tilemap.GetTile(vectorInt);
        tile[1] = tilemap.GetTile(vectorInt);
    }

    // Update is called once per frame
    void Update()
    {

        tile[1] = tilemap.GetTile(vectorInt);
        if (tile[0] != tile[1])
        {
            if(isCountTime == false)
            {
                isCountTime = true;
                countTime = 1;
            }
            if(isCountTime == true)
            {
                // The countdown is scaled by deltaTime, so the delay is one second of game time at
                // any frame rate.
                countTime -= 1 * Time.deltaTime;
                if (countTime <= 0)
                {
                    tilemap.SetTile(vectorInt, tile[0]);
                    isCountTime = false;
                }
            }
        }
    }
}
