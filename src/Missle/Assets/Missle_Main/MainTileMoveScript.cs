/*
 * Swaps two tiles every 5 s, starting 5 s after Start: the shown tile slides to local x -7 over
 * 0.5 s while the other jumps to x 7 and slides to 0. Move1 and Move2 schedule each other through
 * Invoke.
 */
using UnityEngine;
using DG.Tweening;
public class MainTileMoveScript : MonoBehaviour
{
    [SerializeField]
    private GameObject[] tileGameObject;
    // Start is called before the first frame update
    void Start()
    {
        Invoke("Move1", 5f);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void Move1()
    {
        this.tileGameObject[0].transform.DOLocalMoveX(-7, 0.5f);
        this.tileGameObject[1].transform.localPosition = new Vector3(7, 0, 0);
        this.tileGameObject[1].transform.DOLocalMoveX(0, 0.5f);
        Invoke("Move2", 5f);
    }

    private void Move2()
    {
        this.tileGameObject[1].transform.DOLocalMoveX(-7, 0.5f);
        this.tileGameObject[0].transform.localPosition = new Vector3(7, 0, 0);
        this.tileGameObject[0].transform.DOLocalMoveX(0, 0.5f);
        Invoke("Move1", 5f);
    }
}
