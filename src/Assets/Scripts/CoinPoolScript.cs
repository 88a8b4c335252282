/*
 * Creates five coin objects at start, parks them off-screen under the pool, and reuses them in
 * turn: each CreatCoin call stops the next coin, places it on a tile cell and calls Number3Coin on
 * its "coin" child, then wraps back to the first coin after the fifth.
 */
using UnityEngine;
using UnityEngine.Tilemaps;

public class CoinPoolScript : MonoBehaviour
{
    [SerializeField] GameObject coinObj;
    [SerializeField] GameObject coinPool;
    public GameObject[] coinPoolElement;
    [SerializeField] int ElementCount;
    // Start is called before the first frame update
    void Start()
    {
        for (int i = 0; i < 5; i++)
        {
            coinPoolElement[i] = Instantiate(coinObj, new Vector3(-100, 0, 0), Quaternion.identity);
            coinPoolElement[i].transform.parent = coinPool.transform;
        }
    }

    void ElementCountRecover()
    {
        if (ElementCount >= 5)
        {
            ElementCount = 0;
        }

    }

    // Update is called once per frame
    void Update()
    {
    }

    public void CreatCoin(Vector3Int cellPos)
    {
        ElementCountRecover();
        coinPoolElement[ElementCount].GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
        // The 0.5 x offset centres the coin across its cell, so cell (3, 2, 0) gives position
        // (3.5, 2, 0).
        coinPoolElement[ElementCount].transform.position = new Vector3(cellPos.x + 0.5f, cellPos.y, cellPos.z);
        coinPoolElement[ElementCount].transform.Find("coin").GetComponent<CoinScript>().Number3Coin();
        ElementCount++;
    }
}
