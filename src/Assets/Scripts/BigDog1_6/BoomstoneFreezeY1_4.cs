/*
 * Waits until keyMouse reaches x 228, then drops stone straight down.
 */
using UnityEngine;

public class BoomstoneFreezeY1_4 : MonoBehaviour
{
    [SerializeField]
    private GameObject keyMouse;
    [SerializeField]
    private GameObject stone;

    void Start()
    {
        
    }

    void Update()
    {
        if (keyMouse.transform.position.x >= 228)
        {
            // Freezes X and rotation and sets a downward speed of 10. Destroying this object
            // afterwards stops the check from running again.
            stone.GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezePositionX | RigidbodyConstraints2D.FreezeRotation;
            stone.GetComponent<Rigidbody2D>().velocity = new Vector2(0, -10);
            Destroy(gameObject);
        }
    }
}
