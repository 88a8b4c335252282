/*
 * Turns a hidden block into a tile when an object named CubeBroken enters its trigger. It notifies
 * the face window panel and, depending on actionNumber, spawns a coin, an uno or a no-coin pickup
 * at its own grid cell. It then writes a tile there and removes itself. The shared TilemapScript
 * supplies the grid, the tilemap, the tile array and the spawn methods.
 */
using UnityEngine;
using UnityEngine.Tilemaps;

public class HideCubeScript : MonoBehaviour
{
    [SerializeField]
    TilemapScript tilemapScript;
    public GameObject imageShow;
    [SerializeField]
    int actionNumber = 1;
    [SerializeField]
    GameObject actionObject;
    // Start is called before the first frame update
    void Start()
    {
        imageShow.active = false;
    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.transform.name == "CubeBroken")
        {
            GameObject.Find("FaceWindowPanle").GetComponent<FaceImageScript>().HideCube();
            // The z is forced to 0, so only the object's x and y decide the cell.
            var cellLocation = tilemapScript.grid.WorldToCell(new Vector3(transform.position.x, this.transform.position.y,0));
            if(actionNumber == 1 || actionNumber == 2)
            {
                tilemapScript.CreatCoin(cellLocation);
            }
            if (actionNumber == 3)
            {
                tilemapScript.CreatUno(cellLocation);
            }
            if (actionNumber == 4)
            {
                tilemapScript.CreatNoCoin(cellLocation);
            }
            // Every mode except 5 writes tile[0]. Mode 5 writes tile[6] together with a no-coin
            // spawn. For example, mode 3 calls CreatUno and then sets tile[0].
            if (actionNumber != 5)
                tilemapScript.tilemap.SetTile(cellLocation, tilemapScript.tile[0]);
            if(actionNumber == 5)
            {
                tilemapScript.CreatNoCoin(cellLocation);
                tilemapScript.tilemap.SetTile(cellLocation, tilemapScript.tile[6]);
            }
            // Destroy is deferred until the end of the frame, so the mode 2 activation below still
            // runs.
            Destroy(this.gameObject);
            if(actionNumber == 2)
            {
                actionObject.active = true;
            }
        }
    }
}
