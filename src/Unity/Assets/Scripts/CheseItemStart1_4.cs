using UnityEngine;

public class CheseItemStart1_4 : MonoBehaviour
{
   
    // Start is called before the first frame update
    void Start()
    {
        GetComponent<Rigidbody2D>().velocity = new Vector2(5, 5);

    }

    // Update is called once per frame
    void Update()
    {

    }

}
