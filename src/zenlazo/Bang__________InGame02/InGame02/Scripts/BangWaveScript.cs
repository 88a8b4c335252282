using UnityEngine;

public class BangWaveScript : MonoBehaviour
{
    [SerializeField]
    private float destoryTime = 0.2f;
    [SerializeField]
    private float moveSpeed = 25f;
    [SerializeField]
    private GameObject waveLeft;
    [SerializeField]
    private GameObject waveRight;


    private AnimatorStateInfo stateInfo;
    // Start is called before the first frame update
    void Start()
    {
        Destroy(this.gameObject, destoryTime);
    }

    // Update is called once per frame
    void Update()
    {
        waveLeft.GetComponent<Rigidbody2D>().velocity = new Vector2(-moveSpeed, 0);
        waveRight.GetComponent<Rigidbody2D>().velocity = new Vector2(moveSpeed, 0);
    }
}
