/*
 * Turns trigger contacts into edits on one Unity Tilemap: OnTriggerEnter2D and OnTriggerStay2D
 * pick a mode from the other collider's name or tag and pass its position to CellSet. CellSet
 * converts nearby world points to cells and hands each cell to RemoveCell, DestoryCell,
 * RemoveCellAll or DestoryCellAllCube. Cells cleared outright get debris from blockPoolScript, and
 * modes 3, 4 and 6 also roll a 2% chance of a pooled coin per cell. Cubes bumped in mode 1 are
 * swapped for tile[3] and recorded in a ring of slots (cubePosition, cubePositionTime, cubeType)
 * indexed by cubePositionNumber. While isCubeHead is set, Update runs a per-frame countdown that
 * puts the original kind of tile back.
 */
using System;
using UnityEngine;
using UnityEngine.Tilemaps;

public class TilemapScript : MonoBehaviour
{
    public Tilemap tilemap;
    /// <summary>
    /// Tiles written back by the recovery code: index 0 for Coin and Used slots, 1 for Block, 2 for
    /// Item, 6 for BrokenBlock. Index 3 is what RemoveCell puts over a bumped cube until it is
    /// restored.
    /// </summary>
    public TileBase[] tile;
    public Grid grid;
    public GameObject block_pieces;
    public GameObject coinGameObject;//브로큰 코인
    /// <summary>
    /// Replaced in Start by the scene object named CubeBrokenSound; its AudioSource plays whenever
    /// coins or items are spawned.
    /// </summary>
    public GameObject cubeBrokenSound;
    /// <summary>
    /// Replaced in Start by the object named HeadCollider; its AudioSource plays when a block,
    /// BrokenBlock or Cube(used) tile is bumped.
    /// </summary>
    public GameObject cubeColliderSound;
    public GameObject brokenCoin;
    /// <summary>
    /// Indices 0 to 4 are prefabs cloned by CreatItem and CreatUno. Index 5 is a single object that
    /// ItemCubeDeadStar moves and activates instead of cloning.
    /// </summary>
    public GameObject[] brokenItem;
    public TileBase[] itmeCubeGroup;

    /// <summary>
    /// Supplies debris at a cell through CreateBlock each time a tile is cleared with debris.
    /// </summary>
    [SerializeField] private BlockPoolScript blockPoolScript;
    /// <summary>
    /// Used only by BrokenGetCoin to spawn a coin at a cell.
    /// </summary>
    [SerializeField] private CoinPoolScript coinPoolScript;

    /// <summary>
    /// Gates the recovery timer in Update; while false, every slot keeps its countdown value and
    /// bumped cubes stay as tile[3].
    /// </summary>
    [SerializeField] private bool isCubeHead;
    /// <summary>
    /// Next slot to write in the three parallel recovery arrays; RemoveCell writes at this index
    /// and then increments it, and the timer wraps it back to 0.
    /// </summary>
    [SerializeField] private int cubePositionNumber;


    /// <summary>
    /// Parallel to cubePositionTime and cubeType: slot i holds the cell, its countdown and its cube
    /// kind. All three arrays need at least 20 entries, because the timer reads indices 0 to 19
    /// directly.
    /// </summary>
    [SerializeField] private Vector3Int[] cubePosition; //복구할 큐브
    /// <summary>
    /// A value above 0 is still counting down; a value strictly between -2 and 0 is due for
    /// restore; -2 means already restored. A slot holding exactly 0 matches neither test, so it
    /// stays idle.
    /// </summary>
    [SerializeField] private float[] cubePositionTime; //큐브 복구 시간

    /// <summary>
    /// One of Coin, Item, Used, Block or BrokenBlock; cubeHeadRecover matches this string to choose
    /// which tile to put back.
    /// </summary>
    [SerializeField] private string[] cubeType;//큐브 타입(잭팟큐브이때그만)

    /// <summary>
    /// Prefabs spawned at the cell centre when a cube is bumped: 0 coin cube, 1 any item cube, 2
    /// block, 3 used cube, 4 BrokenBlock.
    /// </summary>
    [SerializeField] private GameObject[] cubeHeadGroup;
    /// <summary>
    /// Spawned at the cell's integer corner position for every cube that enters the recovery ring.
    /// </summary>
    [SerializeField] private GameObject floatCubeEffect;

    public bool[] specialCubeRecover;

    

    void Awake()
    {
       
    }

    // Start is called before the first frame update
    void Start()
    {
        // GameObject.Find returns null when no active object has this name. A missing object only
        // fails later, when its AudioSource is fetched to play a sound.
        cubeBrokenSound = GameObject.Find("CubeBrokenSound");
        // The lookup replaces anything assigned in the Inspector, so the scene must contain an
        // object named HeadCollider.
        cubeColliderSound = GameObject.Find("HeadCollider");
    }



    // Update is called once per frame
    void Update()
    {
        // Debug aid: on a left click, prints the grid cell under the mouse pointer.
        if (Input.GetMouseButtonDown(0))
        {
            Vector3 cellPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            print(grid.WorldToCell(cellPosition));
        }

        // The countdown advances only on frames where isCubeHead is true, so slot values are
        // frozen while it is false.
        if (isCubeHead)
        {
            cubeHeadRecoverTimeCount();
        }
    }

    //큐브 복구
    void cubeHeadRecoverTimeCount()
    {
        // Every slot from 0 to 19 follows the same pattern. A positive countdown drops each frame.
        // On the first frame it is found below 0 but above -2, the cube is restored and the slot
        // is parked at -2 so the restore happens once. Because the restore test comes first, it
        // runs one frame after the value crosses 0. Example: slot 0 starts at 1 and loses 2 per
        // second. At 60 fps (deltaTime about 0.0167) it passes 0 after about 30 frames, roughly
        // 0.5 s, and is restored on the next frame.
        if (cubePositionTime[0] > -2 && cubePositionTime[0] < 0)
        {
            cubeHeadRecover(0, cubePosition[0]);
            cubePositionTime[0] = -2;
        }
        else if (cubePositionTime[0] > 0)
        {
            // Slots 0, 1, 10 and 11 count down at 2 per second, about 0.5 s from a start of 1.
            cubePositionTime[0] -= 2 * Time.deltaTime;
        }

        if (cubePositionTime[1] > -2 && cubePositionTime[1] < 0)
        {
            cubeHeadRecover(1, cubePosition[1]);
            cubePositionTime[1] = -2;
        }
        else if (cubePositionTime[1] > 0)
        {
            cubePositionTime[1] -= 2 * Time.deltaTime;
        }

        if (cubePositionTime[2] > -2 && cubePositionTime[2] < 0)
        {
            cubeHeadRecover(2, cubePosition[2]);
            cubePositionTime[2] = -2;
        }
        else if (cubePositionTime[2] > 0)
        {
            // From slot 2 the rate is 4 per second, so a start value of 1 reaches 0 in about 0.25
            // s.
            cubePositionTime[2] -= 4 * Time.deltaTime;
        }

        if (cubePositionTime[3] > -2 && cubePositionTime[3] < 0)
        {
            cubeHeadRecover(3, cubePosition[3]);
            cubePositionTime[3] = -2;
        }
        else if (cubePositionTime[3] > 0)
        {
            cubePositionTime[3] -= 4 * Time.deltaTime;
        }

        if (cubePositionTime[4] > -2 && cubePositionTime[4] < 0)
        {
            cubeHeadRecover(4, cubePosition[4]);
            cubePositionTime[4] = -2;
        }
        else if (cubePositionTime[4] > 0)
        {
            cubePositionTime[4] -= 4 * Time.deltaTime;
        }

        if (cubePositionTime[5] > -2 && cubePositionTime[5] < 0)
        {
            cubeHeadRecover(5, cubePosition[5]);
            cubePositionTime[5] = -2;
        }
        else if (cubePositionTime[5] > 0)
        {
            cubePositionTime[5] -= 4 * Time.deltaTime;
        }

        if (cubePositionTime[6] > -2 && cubePositionTime[6] < 0)
        {
            cubeHeadRecover(6, cubePosition[6]);
            cubePositionTime[6] = -2;
        }
        else if (cubePositionTime[6] > 0)
        {
            cubePositionTime[6] -= 4 * Time.deltaTime;
        }

        if (cubePositionTime[7] > -2 && cubePositionTime[7] < 0)
        {
            cubeHeadRecover(7, cubePosition[7]);
            cubePositionTime[7] = -2;
        }
        else if (cubePositionTime[7] > 0)
        {
            cubePositionTime[7] -= 4 * Time.deltaTime;
        }

        if (cubePositionTime[8] > -2 && cubePositionTime[8] < 0)
        {
            cubeHeadRecover(8, cubePosition[8]);
            cubePositionTime[8] = -2;
        }
        else if (cubePositionTime[8] > 0)
        {
            cubePositionTime[8] -= 4 * Time.deltaTime;
        }

        if (cubePositionTime[9] > -2 && cubePositionTime[9] < 0)
        {
            cubeHeadRecover(9, cubePosition[9]);
            cubePositionTime[9] = -2;
        }
        else if (cubePositionTime[9] > 0)
        {
            cubePositionTime[9] -= 4 * Time.deltaTime;
        }

        if (cubePositionTime[10] > -2 && cubePositionTime[10] < 0)
        {
            cubeHeadRecover(10, cubePosition[10]);
            cubePositionTime[10] = -2;
        }
        else if (cubePositionTime[10] > 0)
        {
            // Slots 10 and 11 return to the slower rate of 2 per second.
            cubePositionTime[10] -= 2 * Time.deltaTime;
        }

        if (cubePositionTime[11] > -2 && cubePositionTime[11] < 0)
        {
            cubeHeadRecover(11, cubePosition[11]);
            cubePositionTime[11] = -2;
        }
        else if (cubePositionTime[11] > 0)
        {
            cubePositionTime[11] -= 2 * Time.deltaTime;
        }

        if (cubePositionTime[12] > -2 && cubePositionTime[12] < 0)
        {
            cubeHeadRecover(12, cubePosition[12]);
            cubePositionTime[12] = -2;
        }
        else if (cubePositionTime[12] > 0)
        {
            // Slots 12 to 19 all use the faster rate of 4 per second.
            cubePositionTime[12] -= 4 * Time.deltaTime;
        }

        if (cubePositionTime[13] > -2 && cubePositionTime[13] < 0)
        {
            cubeHeadRecover(13, cubePosition[13]);
            cubePositionTime[13] = -2;
        }
        else if (cubePositionTime[13] > 0)
        {
            cubePositionTime[13] -= 4 * Time.deltaTime;
        }

        if (cubePositionTime[14] > -2 && cubePositionTime[14] < 0)
        {
            cubeHeadRecover(14, cubePosition[14]);
            cubePositionTime[14] = -2;
        }
        else if (cubePositionTime[14] > 0)
        {
            cubePositionTime[14] -= 4 * Time.deltaTime;
        }

        if (cubePositionTime[15] > -2 && cubePositionTime[15] < 0)
        {
            cubeHeadRecover(15, cubePosition[15]);
            cubePositionTime[15] = -2;
        }
        else if (cubePositionTime[15] > 0)
        {
            cubePositionTime[15] -= 4 * Time.deltaTime;
        }

        if (cubePositionTime[16] > -2 && cubePositionTime[16] < 0)
        {
            cubeHeadRecover(16, cubePosition[16]);
            cubePositionTime[16] = -2;
        }
        else if (cubePositionTime[16] > 0)
        {
            cubePositionTime[16] -= 4 * Time.deltaTime;
        }

        if (cubePositionTime[17] > -2 && cubePositionTime[17] < 0)
        {
            cubeHeadRecover(17, cubePosition[17]);
            cubePositionTime[17] = -2;
        }
        else if (cubePositionTime[17] > 0)
        {
            cubePositionTime[17] -= 4 * Time.deltaTime;
        }

        if (cubePositionTime[18] > -2 && cubePositionTime[18] < 0)
        {
            cubeHeadRecover(18, cubePosition[18]);
            cubePositionTime[18] = -2;
        }
        else if (cubePositionTime[18] > 0)
        {
            cubePositionTime[18] -= 4 * Time.deltaTime;
        }

        if (cubePositionTime[19] > -2 && cubePositionTime[19] < 0)
        {
            cubeHeadRecover(19, cubePosition[19]);
            cubePositionTime[19] = -2;
        }
        else if (cubePositionTime[19] > 0)
        {
            cubePositionTime[19] -= 4 * Time.deltaTime;
        }

        // Wraps the write index after the last of the 20 slots, so the next bump reuses slot 0.
        if (cubePositionNumber > 19)
        {
            cubePositionNumber = 0;
        }

        // Early wrap: once more than 5 slots have been used and slots 5 and 6 are both below 0,
        // writing starts again from slot 0. Example: with cubePositionNumber 7 and slots 5 and 6
        // both at -2, the index resets to 0.
        if (cubePositionNumber > 5 && cubePositionTime[5] < 0 && cubePositionTime[6] < 0)
        {
            cubePositionNumber = 0;
        }
    }

    //큐브복구
    void cubeHeadRecover(int number, Vector3Int cellPos)
    {
        // Each kind is checked in its own try, so a throw in one check cannot stop the others. A
        // restore needs the cell to hold a tile whose name is exactly "null". For an empty cell,
        // GetTile returns null, the .name read throws NullReferenceException, and the empty catch
        // leaves the cell empty. An index past the end of cubeType also lands in the catch.
        try
        {
            if (cubeType[number] == "Coin" && tilemap.GetTile(cellPos).name == "null")
            {
                // Coin and Used slots both restore to tile[0].
                tilemap.SetTile(cellPos, tile[0]);
            }
        }
        catch
        {

        }

        try
        {
            if (cubeType[number] == "Item" && tilemap.GetTile(cellPos).name == "null")
            {
                // Every item cube kind that RemoveCell records as Item (apple, cheese, food, dead
                // star) restores to the same tile[2].
                tilemap.SetTile(cellPos, tile[2]);
            }
        }
        catch { }

        try
        {
            if (cubeType[number] == "Used" && tilemap.GetTile(cellPos).name == "null")
            {
                tilemap.SetTile(cellPos, tile[0]);
            }
        }
        catch { }

        try
        {
            if (cubeType[number] == "Block" && tilemap.GetTile(cellPos).name == "null")
            {
                // Block restores to tile[1].
                tilemap.SetTile(cellPos, tile[1]);
            }
        }
        catch { }

        try
        {
            if (cubeType[number] == "BrokenBlock" && tilemap.GetTile(cellPos).name == "null")
            {
                // BrokenBlock restores to tile[6].
                tilemap.SetTile(cellPos, tile[6]);
            }
        }
        catch { }
    }



    public void CellSet(Vector3 targetPosition, Collider2D collision, int mode)
    {
        // Logs the parent's name, the position, the collider and the mode on every call.
        // transform.parent must be set, or this line throws before any cell is touched.
        print(transform.parent.name + "  " + targetPosition + "  " + collision.name + "  " + mode);

        // Mode 1 probes the cell one unit above the collider and bumps it through RemoveCell. Mode
        // 2 probes one unit below and clears it through DestoryCell. Any exception jumps to the
        // catch, including the NullReferenceException raised when the probed cell is empty.
        try
        {
            if (mode == 1)
            {
                Vector3Int cellPos = grid.WorldToCell(new Vector3(targetPosition.x, targetPosition.y + 1, 0));
                RemoveCell(cellPos, collision);
            }
            else if (mode == 2)
            {
                Vector3Int cellPos = grid.WorldToCell(new Vector3(targetPosition.x, targetPosition.y - 1, 0));
                DestoryCell(cellPos, collision);
            }
        }
        catch
        {
            // Fallback for mode 1 only: if the cell above threw, retry at the collider's own
            // height. Mode 2 has no fallback, so its failures are simply swallowed.
            try
            {
                if (mode == 1)
                {
                    Vector3Int cellPos = grid.WorldToCell(new Vector3(targetPosition.x, targetPosition.y, 0));
                    RemoveCell(cellPos, collision);
                }
            }
            catch
            {

            }
        }

        // Same probe shifted 0.475 right, just under half a unit, so a collider near a cell edge
        // also reaches the neighbouring column. With one-unit cells and x = 3.6, the three probes
        // land at 3.6, 4.075 and 3.125, that is columns 3, 4 and 3. Column 3 is therefore handled
        // twice, and the second call sees the cell as the first call left it.
        try
        {
            if (mode == 1)
            {
                Vector3Int cellPos = grid.WorldToCell(new Vector3(targetPosition.x + 0.475f, targetPosition.y + 1f, 0));
                RemoveCell(cellPos, collision);
            }
            else if (mode == 2)
            {
                Vector3Int cellPos = grid.WorldToCell(new Vector3(targetPosition.x + 0.475f, targetPosition.y - 1f, 0));
                DestoryCell(cellPos, collision);
            }
        }
        catch
        {
            try
            {
                if (mode == 1)
                {
                    Vector3Int cellPos = grid.WorldToCell(new Vector3(targetPosition.x + 0.475f, targetPosition.y, 0));
                    RemoveCell(cellPos, collision);
                }
            }
            catch
            {

            }
        }

        // Mirrors the right-shifted probe, reaching the column to the left when the collider sits
        // within 0.475 of its left edge.
        try
        {
            if (mode == 1)
            {
                Vector3Int cellPos = grid.WorldToCell(new Vector3(targetPosition.x - 0.475f, targetPosition.y + 1f, 0));
                RemoveCell(cellPos, collision);
            }
            else if (mode == 2)
            {
                Vector3Int cellPos = grid.WorldToCell(new Vector3(targetPosition.x - 0.475f, targetPosition.y - 1f, 0));
                DestoryCell(cellPos, collision);
            }
        }
        catch
        {
            try
            {
                if (mode == 1)
                {
                    Vector3Int cellPos = grid.WorldToCell(new Vector3(targetPosition.x - 0.475f, targetPosition.y, 0));
                    RemoveCell(cellPos, collision);
                }
            }
            catch
            {

            }
        }



        // Mode 3 clears the 3x3 block of cells around the collider. Each cell's 2% coin roll is
        // taken before removal, whether or not the cell holds a tile. Each cell has its own try,
        // so one failure does not stop the rest.
        if (mode == 3)
        {
            try
            {
                Vector3Int cellPos = grid.WorldToCell(new Vector3(targetPosition.x + 1, targetPosition.y, 0));
                BrokenGetCoin(cellPos);
                RemoveCellAll(cellPos, collision);
            }
            catch
            {
            }
            try
            {
                Vector3Int cellPos = grid.WorldToCell(new Vector3(targetPosition.x + 1, targetPosition.y - 1, 0));
                BrokenGetCoin(cellPos);
                RemoveCellAll(cellPos, collision);
            }
            catch
            {
            }
            try
            {
                Vector3Int cellPos = grid.WorldToCell(new Vector3(targetPosition.x + 1, targetPosition.y + 1, 0));
                BrokenGetCoin(cellPos);
                RemoveCellAll(cellPos, collision);
            }
            catch
            {
            }

            try
            {
                Vector3Int cellPos = grid.WorldToCell(new Vector3(targetPosition.x - 1, targetPosition.y, 0));
                BrokenGetCoin(cellPos);
                RemoveCellAll(cellPos, collision);
            }
            catch
            {
            }
            try
            {
                Vector3Int cellPos = grid.WorldToCell(new Vector3(targetPosition.x - 1, targetPosition.y - 1, 0));
                BrokenGetCoin(cellPos);
                RemoveCellAll(cellPos, collision);
            }
            catch
            {
            }
            try
            {
                Vector3Int cellPos = grid.WorldToCell(new Vector3(targetPosition.x - 1, targetPosition.y + 1, 0));
                BrokenGetCoin(cellPos);
                RemoveCellAll(cellPos, collision);
            }
            catch
            {
            }

            try
            {
                Vector3Int cellPos = grid.WorldToCell(new Vector3(targetPosition.x, targetPosition.y + 1, 0));
                BrokenGetCoin(cellPos);
                RemoveCellAll(cellPos, collision);
            }
            catch
            {
            }
            try
            {
                Vector3Int cellPos = grid.WorldToCell(new Vector3(targetPosition.x, targetPosition.y - 1, 0));
                BrokenGetCoin(cellPos);
                RemoveCellAll(cellPos, collision);
            }
            catch
            {
            }
            try
            {
                Vector3Int cellPos = grid.WorldToCell(new Vector3(targetPosition.x, targetPosition.y, 0));
                BrokenGetCoin(cellPos);
                RemoveCellAll(cellPos, collision);
            }
            catch
            {
            }
        }

        // Mode 6 clears a 3x3 block centred one unit below the collider: rows y, y-1 and y-2,
        // columns x-1 to x+1, each with the coin roll first.
        if (mode == 6)
        {
            try
            {
                Vector3Int cellPos = grid.WorldToCell(new Vector3(targetPosition.x + 1, targetPosition.y - 1, 0));
                BrokenGetCoin(cellPos);
                RemoveCellAll(cellPos, collision);
            }
            catch
            {
            }
            try
            {
                Vector3Int cellPos = grid.WorldToCell(new Vector3(targetPosition.x + 1, targetPosition.y - 1 - 1, 0));
                BrokenGetCoin(cellPos);
                RemoveCellAll(cellPos, collision);
            }
            catch
            {
            }
            try
            {
                Vector3Int cellPos = grid.WorldToCell(new Vector3(targetPosition.x + 1, targetPosition.y + 1 - 1, 0));
                BrokenGetCoin(cellPos);
                RemoveCellAll(cellPos, collision);
            }
            catch
            {
            }

            try
            {
                Vector3Int cellPos = grid.WorldToCell(new Vector3(targetPosition.x - 1, targetPosition.y - 1, 0));
                BrokenGetCoin(cellPos);
                RemoveCellAll(cellPos, collision);
            }
            catch
            {
            }
            try
            {
                Vector3Int cellPos = grid.WorldToCell(new Vector3(targetPosition.x - 1, targetPosition.y - 1 - 1, 0));
                BrokenGetCoin(cellPos);
                RemoveCellAll(cellPos, collision);
            }
            catch
            {
            }
            try
            {
                Vector3Int cellPos = grid.WorldToCell(new Vector3(targetPosition.x - 1, targetPosition.y + 1 - 1, 0));
                BrokenGetCoin(cellPos);
                RemoveCellAll(cellPos, collision);
            }
            catch
            {
            }

            try
            {
                Vector3Int cellPos = grid.WorldToCell(new Vector3(targetPosition.x, targetPosition.y + 1 - 1, 0));
                BrokenGetCoin(cellPos);
                RemoveCellAll(cellPos, collision);
            }
            catch
            {
            }
            try
            {
                Vector3Int cellPos = grid.WorldToCell(new Vector3(targetPosition.x, targetPosition.y - 1 - 1, 0));
                BrokenGetCoin(cellPos);
                RemoveCellAll(cellPos, collision);
            }
            catch
            {
            }
            try
            {
                Vector3Int cellPos = grid.WorldToCell(new Vector3(targetPosition.x, targetPosition.y - 1, 0));
                BrokenGetCoin(cellPos);
                RemoveCellAll(cellPos, collision);
            }
            catch
            {
            }
        }

        //가로
        if (mode == 4)
        {
            // Mode 4 clears the collider's cell and its left and right neighbours in one row, each
            // with the 2% coin roll.
            try
            {
                Vector3Int cellPos = grid.WorldToCell(new Vector3(targetPosition.x + 1, targetPosition.y, 0));
                BrokenGetCoin(cellPos);
                RemoveCellAll(cellPos, collision);
            }
            catch
            {
            }
            try
            {
                Vector3Int cellPos = grid.WorldToCell(new Vector3(targetPosition.x - 1, targetPosition.y, 0));
                BrokenGetCoin(cellPos);
                RemoveCellAll(cellPos, collision);
            }
            catch
            {
            }

            try
            {
                Vector3Int cellPos = grid.WorldToCell(new Vector3(targetPosition.x, targetPosition.y, 0));
                BrokenGetCoin(cellPos);
                RemoveCellAll(cellPos, collision);
            }
            catch
            {
            }
        }

        // Mode 5 clears columns x-1 to x+1 over rows y-1 to y+2, twelve cells in all, with debris
        // but no coin roll.
        if (mode == 5)
        {
            try
            {
                Vector3Int cellPos = grid.WorldToCell(new Vector3(targetPosition.x + 1, targetPosition.y, 0));
                RemoveCellAll(cellPos, collision);
            }
            catch
            {
            }
            try
            {
                Vector3Int cellPos = grid.WorldToCell(new Vector3(targetPosition.x + 1, targetPosition.y - 1, 0));
                RemoveCellAll(cellPos, collision);
            }
            catch
            {
            }
            try
            {
                Vector3Int cellPos = grid.WorldToCell(new Vector3(targetPosition.x + 1, targetPosition.y + 1, 0));
                RemoveCellAll(cellPos, collision);
            }
            catch
            {
            }

            try
            {
                Vector3Int cellPos = grid.WorldToCell(new Vector3(targetPosition.x - 1, targetPosition.y, 0));
                RemoveCellAll(cellPos, collision);
            }
            catch
            {
            }
            try
            {
                Vector3Int cellPos = grid.WorldToCell(new Vector3(targetPosition.x - 1, targetPosition.y - 1, 0));
                RemoveCellAll(cellPos, collision);
            }
            catch
            {
            }
            try
            {
                Vector3Int cellPos = grid.WorldToCell(new Vector3(targetPosition.x - 1, targetPosition.y + 1, 0));
                RemoveCellAll(cellPos, collision);
            }
            catch
            {
            }


            try
            {
                Vector3Int cellPos = grid.WorldToCell(new Vector3(targetPosition.x - 1, targetPosition.y + 2, 0));
                RemoveCellAll(cellPos, collision);
            }
            catch
            {
            }
            try
            {
                Vector3Int cellPos = grid.WorldToCell(new Vector3(targetPosition.x + 1, targetPosition.y + 2, 0));
                RemoveCellAll(cellPos, collision);
            }
            catch
            {
            }
            try
            {
                Vector3Int cellPos = grid.WorldToCell(new Vector3(targetPosition.x, targetPosition.y + 2, 0));
                RemoveCellAll(cellPos, collision);
            }
            catch
            {
            }

            try
            {
                Vector3Int cellPos = grid.WorldToCell(new Vector3(targetPosition.x, targetPosition.y + 1, 0));
                RemoveCellAll(cellPos, collision);
            }
            catch
            {
            }
            try
            {
                Vector3Int cellPos = grid.WorldToCell(new Vector3(targetPosition.x, targetPosition.y - 1, 0));
                RemoveCellAll(cellPos, collision);
            }
            catch
            {
            }
            try
            {
                Vector3Int cellPos = grid.WorldToCell(new Vector3(targetPosition.x, targetPosition.y, 0));
                RemoveCellAll(cellPos, collision);
            }
            catch
            {
            }
        }
        else if (mode == 6)
        {
            // Reached only for mode 6, because this else belongs to the mode 5 test. The mode 6
            // block above has already emptied the collider's own cell, so the null check in
            // DestoryCellAllCube returns early.
            Vector3Int cellPos = grid.WorldToCell(new Vector3(targetPosition.x, targetPosition.y, 0));
            DestoryCellAllCube(cellPos, collision);
        }
    }

    /// <summary>
    /// Random.Range with int arguments excludes the upper bound, so the roll is 0 to 99. The test
    /// passes on 0 or 1, a 2% chance per call.
    /// </summary>
    private void BrokenGetCoin(Vector3Int position)
    {
        if (UnityEngine.Random.Range(0, 100) <= 1)
        {
            coinPoolScript.CreatCoin(position);
        }
    }

    /// <summary>
    /// Returns on empty cells so no debris appears where nothing was; otherwise debris is spawned
    /// first and then the tile is cleared.
    /// </summary>
    void RemoveCellAll(Vector3Int cellPos, Collider2D collision)//이거는 지형 없이 충돌체,아이템타일 모두부심
    {
        if (tilemap.GetTile(cellPos) == null)
        {
            return;
        }
        blockPoolScript.CreateBlock(cellPos);


        tilemap.SetTile(cellPos, null);
    }

    /// <summary>
    /// Overload without the emptiness check: debris is created even when the cell holds no tile.
    /// </summary>
    public void RemoveCellAll(Vector3Int cellPos)
    {
        blockPoolScript.CreateBlock(cellPos);

        tilemap.SetTile(cellPos, null);
    }

    public void RemoveCellAllNoBlock(Vector3Int cellPos)//이거는 파편 안만들고 충돌체, 아이템 타일 모두부심
    {
        tilemap.SetTile(cellPos, null);
    }

    // 파괴 가능한 타일이면 없어지게 하는 함수
    public void RemoveCell(Vector3Int cellPos, Collider2D collision)
    {
        
        // Every test below re-reads the tile name. For an empty cell, the read here throws
        // NullReferenceException, which goes back to CellSet's catch. If this first branch clears
        // the cell, the next name read also throws and ends the call.
        if (tilemap.GetTile(cellPos).name == "可以破坏的名字")
        {
            blockPoolScript.CreateBlock(cellPos);
            tilemap.SetTile(cellPos, null);
            // If the bumping collider is still moving up, its vertical velocity is zeroed so it
            // stops at the broken cell. The collider must carry a CubeBroken component.
            if (collision.GetComponent<CubeBroken>().rigidbody2D.velocity.y > 0)
            {
                collision.GetComponent<CubeBroken>().rigidbody2D.velocity = new Vector2(collision.GetComponent<CubeBroken>().rigidbody2D.velocity.x, 0);
            }
        }
        // 2.코인이 있는 큐브 변화
        if (tilemap.GetTile(cellPos).name == "CoinCube")
        {
            // Because this branch swaps the tile to tile[3], later tests in this method read
            // tile[3]'s name. One call therefore matches at most one cube kind unless tile[3]
            // carries one of these names. Example: with cubePositionNumber 4, slot 4 gets this
            // cell, time 1 and type Coin, and the index becomes 5.
            CreatCoin(cellPos);
            tilemap.SetTile(cellPos, tile[3]);
            cubePosition[cubePositionNumber] = cellPos;
            cubePositionTime[cubePositionNumber] = 1;
            cubeType[cubePositionNumber] = "Coin";
            // floatCubeEffect is placed at the cell's integer corner, while the cubeHeadGroup
            // prefab is placed half a unit in, at the cell centre.
            GameObject go = Instantiate(floatCubeEffect, cellPos, Quaternion.identity);
            GameObject go2 = Instantiate(cubeHeadGroup[0], new Vector3(cellPos.x + 0.5f, cellPos.y + 0.5f, cellPos.z), Quaternion.identity);
            cubePositionNumber += 1;
            
        }
        // 2.아이템 나오는 큐브 변화
        if (tilemap.GetTile(cellPos).name == "ItemCubeApple")
        {
            // The number passed to CreatItem selects the payload: 0 here for ItemCubeApple, 1 for
            // cheese, 2 for the three-object spread.
            CreatItem(cellPos, 0);
            tilemap.SetTile(cellPos, tile[3]);
            cubePosition[cubePositionNumber] = cellPos;
            cubePositionTime[cubePositionNumber] = 1;
            cubeType[cubePositionNumber] = "Item";
            GameObject go = Instantiate(floatCubeEffect, cellPos, Quaternion.identity);
            GameObject go2 = Instantiate(cubeHeadGroup[1], new Vector3(cellPos.x + 0.5f, cellPos.y + 0.5f, cellPos.z), Quaternion.identity);
            cubePositionNumber += 1;
            
        }
        // 2.아이템 나오는 큐브 변화
        if (tilemap.GetTile(cellPos).name == "ItemCubeCheese")
        {
            CreatItem(cellPos, 1);
            tilemap.SetTile(cellPos, tile[3]);
            cubePosition[cubePositionNumber] = cellPos;
            cubePositionTime[cubePositionNumber] = 1;
            cubeType[cubePositionNumber] = "Item";
            GameObject go = Instantiate(floatCubeEffect, cellPos, Quaternion.identity);
            GameObject go2 = Instantiate(cubeHeadGroup[1], new Vector3(cellPos.x + 0.5f, cellPos.y + 0.5f, cellPos.z), Quaternion.identity);
            cubePositionNumber += 1;
            
        }

        if (tilemap.GetTile(cellPos).name == "ItemCubeFoodMore")
        {
            // Number 2 makes CreatItem launch three objects, from brokenItem[2] to brokenItem[4].
            CreatItem(cellPos, 2);
            tilemap.SetTile(cellPos, tile[3]);
            cubePosition[cubePositionNumber] = cellPos;
            cubePositionTime[cubePositionNumber] = 1;
            cubeType[cubePositionNumber] = "Item";
            GameObject go = Instantiate(floatCubeEffect, cellPos, Quaternion.identity);
            GameObject go2 = Instantiate(cubeHeadGroup[1], new Vector3(cellPos.x + 0.5f, cellPos.y + 0.5f, cellPos.z), Quaternion.identity);
            cubePositionNumber += 1;
            
        }
        // 1.한방에 부슬 수 있는 큐브 변화
        if (tilemap.GetTile(cellPos).name == "block")
        {
            // Plain block: nothing is spawned, only the swap, the slot record and the HeadCollider
            // sound; the timer later restores tile[1].
            tilemap.SetTile(cellPos, tile[3]);
            cubePosition[cubePositionNumber] = cellPos;
            cubePositionTime[cubePositionNumber] = 1;
            cubeType[cubePositionNumber] = "Block";
            GameObject go = Instantiate(floatCubeEffect, cellPos, Quaternion.identity);
            GameObject go2 = Instantiate(cubeHeadGroup[2], new Vector3(cellPos.x + 0.5f, cellPos.y + 0.5f, cellPos.z), Quaternion.identity);
            cubePositionNumber += 1;
            cubeColliderSound.GetComponent<AudioSource>().Play();
            
        }
        // 7.한방에 부슬 수 있는 브로큰 큐브 변화
        if (tilemap.GetTile(cellPos).name == "BrokenBlock")
        {
            // Restored later to tile[6] through the BrokenBlock slot type, with cubeHeadGroup[4]
            // as its effect.
            tilemap.SetTile(cellPos, tile[3]);
            cubePosition[cubePositionNumber] = cellPos;
            cubePositionTime[cubePositionNumber] = 1;
            cubeType[cubePositionNumber] = "BrokenBlock";
            GameObject go = Instantiate(floatCubeEffect, cellPos, Quaternion.identity);
            GameObject go2 = Instantiate(cubeHeadGroup[4], new Vector3(cellPos.x + 0.5f, cellPos.y + 0.5f, cellPos.z), Quaternion.identity);
            cubePositionNumber += 1;
            cubeColliderSound.GetComponent<AudioSource>().Play();
        }
        // 3.다 쓴 큐브 변화 <사용시 부숨>
        if (tilemap.GetTile(cellPos).name == "Cube(used)" && tilemap.GetTile(cellPos).name != "null")
        {
            // A used cube is restored to tile[0], the same tile as a coin cube.
            tilemap.SetTile(cellPos, tile[3]);
            cubePosition[cubePositionNumber] = cellPos;
            cubePositionTime[cubePositionNumber] = 1;
            cubeType[cubePositionNumber] = "Used";
            GameObject go = Instantiate(floatCubeEffect, cellPos, Quaternion.identity);
            GameObject go2 = Instantiate(cubeHeadGroup[3], new Vector3(cellPos.x + 0.5f, cellPos.y + 0.5f, cellPos.z), Quaternion.identity);
            cubePositionNumber += 1;
            cubeColliderSound.GetComponent<AudioSource>().Play();
            
        }

        if (tilemap.GetTile(cellPos).name == "ItemCubeAppleCyclic")
        {
            // The cyclic item cube spawns brokenItem[0] on every bump and keeps its tile. It never
            // enters the recovery ring, so it can be bumped again at once.
            CreatItem(cellPos, 0);
        }

        if (tilemap.GetTile(cellPos).name == "ItemCubeDeadStar")
        {
            // brokenItem[5] is one reused object. It is moved to the cell centre and switched on
            // only if it is inactive, so a bump while it is active spawns nothing new but still
            // swaps the tile.
            if (!brokenItem[5].active)
            {
                brokenItem[5].transform.position = new Vector3(cellPos.x + 0.5f, cellPos.y + 0.5f, cellPos.z);
                brokenItem[5].active = true;
            }

            tilemap.SetTile(cellPos, tile[3]);

            // Recorded as Item, so the timer restores tile[2] rather than the dead-star tile.
            cubePosition[cubePositionNumber] = cellPos;
            cubePositionTime[cubePositionNumber] = 1;
            cubeType[cubePositionNumber] = "Item";
            GameObject go = Instantiate(floatCubeEffect, cellPos, Quaternion.identity);
            GameObject go2 = Instantiate(cubeHeadGroup[1], new Vector3(cellPos.x + 0.5f, cellPos.y + 0.5f, cellPos.z), Quaternion.identity);
            cubePositionNumber += 1;


        }
    }

    /// <summary>
    /// Clears any of nine named tile kinds with debris; other names, such as CoinCube or the item
    /// cubes, stay in place. As in RemoveCell, the name is re-read for each test. An empty or
    /// just-cleared cell throws NullReferenceException back to CellSet, which swallows it for mode
    /// 2.
    /// </summary>
    public void DestoryCell(Vector3Int cellPos, Collider2D collision)
    {
        // A.부술 수 있는 지형
        if (tilemap.GetTile(cellPos).name == "ground1")
        {
            blockPoolScript.CreateBlock(cellPos);
            tilemap.SetTile(cellPos, null);
        }
        //B_1 . 오른쪽으로 가는 컨베이어벨트
        if (tilemap.GetTile(cellPos).name == "R belt")
        {
            blockPoolScript.CreateBlock(cellPos);
            tilemap.SetTile(cellPos, null);
        }
        //B_2 . 왼쪽으로 가는 컨베이어벨트
        if (tilemap.GetTile(cellPos).name == "L belt")
        {
            blockPoolScript.CreateBlock(cellPos);
            tilemap.SetTile(cellPos, null);
        }
        // B . 컨베이어 벨트 위의 블록
        if (tilemap.GetTile(cellPos).name == "Cube")
        {
            blockPoolScript.CreateBlock(cellPos);
            tilemap.SetTile(cellPos, null);
        }
        // B . 컨베이어 벨트 위의 블록
        if (tilemap.GetTile(cellPos).name == "Cube(used)")
        {
            blockPoolScript.CreateBlock(cellPos);
            tilemap.SetTile(cellPos, null);
        }
        // B . 컨베이어 벨트 위의 블록
        if (tilemap.GetTile(cellPos).name == "block")
        {
            blockPoolScript.CreateBlock(cellPos);
            tilemap.SetTile(cellPos, null);
        }
        // B . 컨베이어 벨트 위의 블럭
        if (tilemap.GetTile(cellPos).name == "BrokenBlock")
        {
            blockPoolScript.CreateBlock(cellPos);
            tilemap.SetTile(cellPos, null);
        }
        // B . 컨베이어 벨트 위의 블록
        if (tilemap.GetTile(cellPos).name == "ItemCube(used)")
        {
            blockPoolScript.CreateBlock(cellPos);
            tilemap.SetTile(cellPos, null);
        }
        // B . 컨베이어 벨트 위의 블록
        if (tilemap.GetTile(cellPos).name == "ItemCube")
        {
            blockPoolScript.CreateBlock(cellPos);
            tilemap.SetTile(cellPos, null);
        }
    }

    /// <summary>
    /// Clears any tile with debris; empty cells return early so no debris appears.
    /// </summary>
    public void DestoryCellAllCube(Vector3Int cellPos, Collider2D collision)
    {
        if (tilemap.GetTile(cellPos) == null)
        {
            return;
        }
        blockPoolScript.CreateBlock(cellPos);
        tilemap.SetTile(cellPos, null);
    }

    /// <summary>
    /// No emptiness check: debris spawns even for an empty cell.
    /// </summary>
    public void DestoryCellAllCube(Vector3Int cellPos)
    {
        blockPoolScript.CreateBlock(cellPos);
        tilemap.SetTile(cellPos, null);
    }

    /// <summary>
    /// Name and tag checks are independent ifs, so a collider matching more than one runs each
    /// matching branch in the order written.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D collision)
    {
        //[ A 부분 ]
        //블럭털 충돌 처리
        if (collision.transform.name == "spike_1_6")
        {
            // A collider named spike_1_6 has its whole GameObject destroyed on contact.
            Destroy(collision.gameObject);
        }
        //1.플레이어의 B 파괴처리 <<아주 중요한함수>>
        if (collision.transform.name == "CubeBroken")
        {
            // Mode 1 bumps cubes just above the collider's position, retrying at its own height
            // when that throws.
            CellSet(collision.transform.position, collision, 1);
           
        }

        //1.캐논
        //로켓터질때 브로큰 큐브 부수기
        if (collision.transform.tag == "RocketSmasher")
        {
            // Mode 3 clears the 3x3 area around the rocket with coin rolls.
            CellSet(collision.transform.position, collision, 3);
           
        }
        //2.죽음 광선터질때 브로큰 큐브 부수기
        if (collision.transform.tag == "DeadLaser")
        {
            // Mode 6 clears the 3x3 area below the collider.
            CellSet(collision.transform.position, collision, 6);
        
        }
        //3_1. 수평키로켓
        if (collision.transform.tag == "RocketSmasherVertical")
        {
            // Both rocket tags in this pair use mode 4, clearing one horizontal row of three
            // cells.
            CellSet(collision.transform.position, collision, 4);
            
        }
        //3_2. 수직키로켓
        if (collision.transform.tag == "RocketSmasherVerticalPierce")
        {
            CellSet(collision.transform.position, collision, 4);

        }

        //[ B 부분 ]    아래의 B는 전부 밑에서 사단. 파괴하는 방식임으로 아래만 고려하면 됨
        if (collision.transform.name == "GroundBroken")
        {
            // Mode 2 clears the cells below the collider; OnTriggerStay2D repeats this on every
            // physics step while the overlap lasts.
            CellSet(collision.transform.position, collision, 2);
            
        }
    }

    /// <summary>
    /// Runs on every physics step while the colliders overlap, so these modes keep clearing cells
    /// as the object moves. Repeated hits on already empty cells remove nothing, but mode 6 still
    /// takes its coin rolls for them.
    /// </summary>
    private void OnTriggerStay2D(Collider2D collision)
    {
        if (collision.transform.name == "GroundBroken")
        {
            CellSet(collision.transform.position, collision, 2);
            
        }

        if (collision.transform.name == "DestoryCellAllCloud")//전체 파괴+이펙트
        {
            CellSet(collision.transform.position, collision, 6);
            
        }

        if (collision.transform.tag == "FireBall(NoCoin)" )//불공
        {
            // Mode 5 clears a 3-wide, 4-tall area with debris but no coin roll.
            CellSet(collision.transform.position, collision, 5);
            
        }
    }

    //충돌했을 때 CoinCube인지 블록인지 알아보고 CoinCube면 동전만들기, 블록이면 블록파괴만들기
    public void CreatNoCoin(Vector3Int cellPos)
    {
        
        
        // Plays the broken-cube sound and spawns nothing.
        cubeBrokenSound.GetComponent<AudioSource>().Play();

    }
    public void CreatCoin(Vector3Int cellPos) //코인생성
    {
        
        
        // Throws if no object named CubeBrokenSound was found in Start.
        cubeBrokenSound.GetComponent<AudioSource>().Play();

        // The bound is redrawn on every pass, so the count is not one uniform pick. At i = 0 the
        // loop always passes, since the draw is 1 to 9. It ends at the first pass whose fresh draw
        // is not above i, giving 1 to 9 coins with fewer more likely. Example: draws 7, 5, 2 spawn
        // coins at i = 0 and 1, then stop at i = 2.
        for (int i = 0; i < UnityEngine.Random.Range(1, 10); i++)
        {
            GameObject clone2 = Instantiate(coinGameObject, new Vector3(cellPos.x + 0.5f, cellPos.y, cellPos.z), Quaternion.identity);
            // Each coin spawns at the bottom middle of the cell. It is pushed sideways by -200 to
            // 199 and upward by 500 to 999 force units.
            clone2.GetComponent<Rigidbody2D>().AddForce(new Vector2(UnityEngine.Random.Range(-200, 200), UnityEngine.Random.Range(500, 1000)));
        }
    }

    public void CreatUno(Vector3Int cellPos) //우노생성
    {
        
        
        cubeBrokenSound.GetComponent<AudioSource>().Play();

        GameObject clone2 = Instantiate(brokenItem[0], new Vector3(cellPos.x + 0.5f, cellPos.y, cellPos.z), Quaternion.identity);
        // The horizontal force is 0 to 199, so this object only drifts right.
        clone2.GetComponent<Rigidbody2D>().AddForce(new Vector2(UnityEngine.Random.Range(0, 200), UnityEngine.Random.Range(500, 1000)));


    }
    //타일 파괴했을 때 아이템 생성하는 코드 넓을 때 큐브 파괴시 아이템 생성
    public void CreatItem(Vector3Int cellPos, int number) //아이템
    {
        
        
        cubeBrokenSound.GetComponent<AudioSource>().Play();
        // number picks the payload: 0 and 1 launch a single object straight up, and 2 launches
        // three objects fanned left, right and up. Any other number only plays the sound.
        if (number == 0)
        {
            GameObject clone2 = Instantiate(brokenItem[0], new Vector3(cellPos.x + 0.5f, cellPos.y, cellPos.z), Quaternion.identity);
            clone2.GetComponent<Rigidbody2D>().AddForce(new Vector2(0, 700));
        }

        if (number == 1)
        {
            GameObject clone2 = Instantiate(brokenItem[1], new Vector3(cellPos.x + 0.5f, cellPos.y, cellPos.z), Quaternion.identity);
            clone2.GetComponent<Rigidbody2D>().AddForce(new Vector2(0, 700));
        }

        if (number == 2)
        {
            GameObject clone2 = Instantiate(brokenItem[2], new Vector3(cellPos.x + 0.5f, cellPos.y, cellPos.z), Quaternion.identity);
            clone2.GetComponent<Rigidbody2D>().AddForce(new Vector2(-100, 700));

            clone2 = Instantiate(brokenItem[3], new Vector3(cellPos.x + 0.5f, cellPos.y, cellPos.z), Quaternion.identity);
            clone2.GetComponent<Rigidbody2D>().AddForce(new Vector2(100, 700));

            clone2 = Instantiate(brokenItem[4], new Vector3(cellPos.x + 0.5f, cellPos.y, cellPos.z), Quaternion.identity);
            clone2.GetComponent<Rigidbody2D>().AddForce(new Vector2(0, 700));
        }




    }
    private void RecoverCube()
    {
       
    }
}
