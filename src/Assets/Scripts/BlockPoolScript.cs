/*
 * Keeps a ring of 1000 pre-made block objects and reuses them to fling debris from a tile cell.
 * Start instantiates every element at x -100 under blockPool. CreatPieces launches four elements
 * and CreateBlock launches one, each taken at ElementCount, which advances and wraps through
 * ElementCountRecover. A reused element has its velocity cleared, is moved to the cell and gets a
 * random impulse, so an element still in flight is pulled back when the ring comes round.
 */
using UnityEngine;

//這是一個場地破壞對象池(實驗中)
public class BlockPoolScript : MonoBehaviour
{
    [SerializeField] GameObject blockObj;
    [SerializeField] GameObject blockPool;
    public GameObject[] blockPoolElement;
    /// <summary>
    /// Index of the next element to reuse; ElementCountRecover keeps it in 0..999 after every
    /// increment.
    /// </summary>
    [SerializeField] int ElementCount;

    private void Start()
    {
        // blockPoolElement must already have 1000 slots from the inspector; this loop only fills
        // them.
        for (int c = 0; c < 1000; c++)
        {
            blockPoolElement[c] = Instantiate(blockObj, new Vector3(-100, 0, 0), Quaternion.identity);
            blockPoolElement[c].transform.parent = blockPool.transform;
        }
    }

    private void Update()
    {
    }

    /// <summary>
    /// Wraps the index back to 0 once it reaches 1000.
    /// </summary>
    void ElementCountRecover()
    {
        if (ElementCount >= 1000)
        {
            ElementCount = 0;
        }
    }

    /// <summary>
    /// All four elements start at the same spot: x + 0.5 of the cell, with the cell's y and z.
    /// Example: with ElementCount at 998 it uses 998, 999, 0 and 1, and leaves the index at 2.
    /// </summary>
    public void CreatPieces(Vector3Int cellPos)
    {
        //碎片
        for (int GridsCount = 0; GridsCount < 4; GridsCount++)
        {
            blockPoolElement[ElementCount].GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
            blockPoolElement[ElementCount].transform.position = new Vector3(cellPos.x + 0.5f,
                (float)cellPos.y, (float)cellPos.z);
            // The integer Random.Range excludes its upper bound, so the impulse is x in -200..199
            // and y in 150..699.
            blockPoolElement[ElementCount].GetComponent<Rigidbody2D>().AddForce(new Vector2(
                Random.Range(-200, 200), Random.Range(150, 700)));
            ElementCount += 1;
            ElementCountRecover();
        }
    }

    /// <summary>
    /// Each of the five random cases runs the same steps, so a call always launches exactly one
    /// element.
    /// </summary>
    public void CreateBlock(Vector3Int cellPos)
    {
        switch (Random.Range(0, 5))
        {
            case 0:
                blockPoolElement[ElementCount].GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
                blockPoolElement[ElementCount].transform.position = new Vector3(cellPos.x + 0.5f, (float)cellPos.y,
                    (float)cellPos.z);
                blockPoolElement[ElementCount].GetComponent<Rigidbody2D>().AddForce(new Vector2(
                    Random.Range(-200, 200), Random.Range(150, 700)));
                ElementCount += 1;
                ElementCountRecover();
                break;

            case 1:
                blockPoolElement[ElementCount].GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
                blockPoolElement[ElementCount].transform.position = new Vector3((float)cellPos.x + 0.5f,
                    (float)cellPos.y, (float)cellPos.z);
                blockPoolElement[ElementCount].GetComponent<Rigidbody2D>().AddForce(new Vector2(
                    Random.Range(-200, 200), Random.Range(150, 700)));
                ElementCount += 1;
                ElementCountRecover();
                break;

            case 2:
                blockPoolElement[ElementCount].GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
                blockPoolElement[ElementCount].transform.position = new Vector3(cellPos.x + 0.5f, (float)cellPos.y,
                    (float)cellPos.z);
                blockPoolElement[ElementCount].GetComponent<Rigidbody2D>().AddForce(new Vector2(
                    Random.Range(-200, 200), Random.Range(150, 700)));
                ElementCount += 1;
                ElementCountRecover();
                break;

            case 3:
                blockPoolElement[ElementCount].GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
                blockPoolElement[ElementCount].transform.position = new Vector3(cellPos.x + 0.5f, (float)cellPos.y,
                    (float)cellPos.z);
                blockPoolElement[ElementCount].GetComponent<Rigidbody2D>().AddForce(new Vector2(
                    Random.Range(-200, 200), Random.Range(150, 700)));
                ElementCount += 1;
                ElementCountRecover();
                break;

            case 4:
                blockPoolElement[ElementCount].GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
                blockPoolElement[ElementCount].transform.position = new Vector3(cellPos.x + 0.5f, (float)cellPos.y,
                    (float)cellPos.z);
                blockPoolElement[ElementCount].GetComponent<Rigidbody2D>().AddForce(new Vector2(
                    Random.Range(-200, 200), Random.Range(150, 700)));
                ElementCount += 1;
                ElementCountRecover();
                break;
        }
    }
}
