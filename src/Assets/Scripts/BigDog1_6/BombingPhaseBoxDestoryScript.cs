/*
 * Makes a box break when rocket or fireball objects enter its trigger, matched by exact object
 * name or tag.
 */
using UnityEngine;

public class BombingPhaseBoxDestoryScript : MonoBehaviour
{
    [SerializeField]
    private int boxType;
    [SerializeField]
    private GameObject bombingObject;
    [SerializeField]
    private GameObject rocketBangObject;
    void Start()
    {
        
    }

    void Update()
    {
        
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        // The match checks either the object's name or its tag, so objects named with the (Clone)
        // suffix count as well as those tagged.
        if (collision.transform.name == "RocketFireVertical(pierce)(Clone)" || collision.transform.name == "RocketSmasher(Clone)" || collision.transform.tag == "RocketSmasherVerticalPierce" || collision.transform.tag == "RocketSmasher"  || collision.transform.tag == "RocketSmasherVertical" || collision.transform.name=="FireBall")
        {
            bombingObject.active = true;
            // Detaching before the parent is destroyed keeps the bombing and bang objects alive
            // after the box is gone.
            bombingObject.transform.parent = null;

            rocketBangObject.active = true;
            rocketBangObject.transform.parent = null;

            Destroy(gameObject.transform.parent.transform.gameObject);
        }
    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        // Uses the same matching as the trigger, but a solid collision only prints a message.
        if (collision.transform.name == "RocketFireVertical(pierce)(Clone)" || collision.transform.name == "RocketSmasher(Clone)" || collision.transform.tag == "RocketSmasherVerticalPierce" || collision.transform.tag == "RocketSmasher" || collision.transform.tag == "RocketSmasherVertical" || collision.transform.name == "FireBall")
        {
            print("111");
        }
    }
}
