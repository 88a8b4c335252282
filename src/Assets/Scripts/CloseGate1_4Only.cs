using UnityEngine;
using DG.Tweening;
public class CloseGate1_4Only : MonoBehaviour
{
    [SerializeField] GameObject gate;
    bool isClosed;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    private void OnTriggerStay2D(Collider2D collision)
    {
        if (collision.transform.name == "Nell")
        {
            isClosed = true;
            gate.transform.DOLocalMoveY(-0.5f, 1);
        }
    }
}
