/*
 * Holds a rigidbody in place until the player arrives. A mouse-mode instance freezes position
 * while anything stays in its trigger. A player-mode instance, when the player enters, waits 2 s,
 * frees the body to rotation-only freezing, and destroys destoryObj and itself.
 */
using UnityEngine;

public class StayHereKeyMouseScript : MonoBehaviour
{
    [SerializeField]
    private Rigidbody2D keyMouseRigidbody2D;

    [SerializeField]
    private bool isMouse;

    [SerializeField]
    private bool isPlayer;

    [SerializeField]
    private GameObject destoryObj;



    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerStay2D(Collider2D collision)
    {
        if (isMouse)
        {
            // Runs for any collider with no name check, every stay frame.
            keyMouseRigidbody2D.constraints = RigidbodyConstraints2D.FreezePositionX | RigidbodyConstraints2D.FreezePositionY | RigidbodyConstraints2D.FreezeRotation;
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (isPlayer)
        {
            if (collision.name == "Nell")
            {
                
                // Each entry schedules another call, so repeated entries within 2 s queue repeated
                // releases.
                Invoke("GoOnHere", 2f);

            }
        }
    }

    private void GoOnHere()
    {
        keyMouseRigidbody2D.constraints = RigidbodyConstraints2D.FreezeRotation;

        Destroy(destoryObj);
        Destroy(this.gameObject);
    }
}
