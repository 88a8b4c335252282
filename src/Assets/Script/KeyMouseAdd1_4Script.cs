using UnityEngine;

public class KeyMouseAdd1_4Script : MonoBehaviour
{
    [SerializeField] MouseScript mouseScript;
    Rigidbody2D rigidbody2D;
    // Start is called before the first frame update
    void Start()
    {
        rigidbody2D = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        if (rigidbody2D.velocity.y > 0)
        {
            mouseScript.moveSpeed = 3;
        }
    }
}
