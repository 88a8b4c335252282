using UnityEngine;

public class CubeBroken : MonoBehaviour
{
    public Rigidbody2D rigidbody2D;

    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }
    
    private void OnTriggerEnter(Collider other)
    {
        if (other.name == "Tilemap")
        {
        }
    }
    
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.name == "Tilemap")
        {
        }
    }
}
