using UnityEngine;

public class SceneCity1StaircaseSwitch : MonoBehaviour
{
    [SerializeField]
    GameObject tarStair;

    [SerializeField]
    bool isOnSwitch;
    [SerializeField]
    bool isOffSwitch;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.name == "Nell")
        {
            if (isOnSwitch)
            {
                tarStair.GetComponent<EdgeCollider2D>().enabled = true;
            }
            else if (isOffSwitch)
            {
                tarStair.GetComponent<EdgeCollider2D>().enabled = false;
            }
        }
    }
}
