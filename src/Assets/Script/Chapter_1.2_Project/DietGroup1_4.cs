/*
 * Runs a two-step scripted event around the mouse in target[4]. When it reaches x 273 to 278 at y
 * 5.3 or above, it is frozen in x and made fat, some colliders and the tiles at x 271 to 274, y 3
 * are removed, and target[10]'s hurt area dies. When it later drops to y 1.92 or below past x 271,
 * it is unfrozen and slimmed, objects are swapped, target[9] is launched spinning, and
 * target[11]'s hurt area dies.
 */
using UnityEngine;

public class DietGroup1_4 : MonoBehaviour
{
    [SerializeField]
    private GameObject[] target;
    private bool isFact;
    private bool isRotate;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (target[4].transform.position.x >= 273f && target[4].transform.position.x < 278f && target[4].transform.position.y >= 5.3f && isFact == false)
        {
            isFact = true;

            // A failure here skips the remaining collider disables but not the rest of the
            // sequence.
            try
            {
                target[5].GetComponent<BoxCollider2D>().enabled = false;
                target[6].GetComponent<BoxCollider2D>().enabled = false;
                target[7].GetComponent<BoxCollider2D>().enabled = false;
                target[14].GetComponent<BoxCollider2D>().enabled = false;
            }
            catch
            {

            }


            target[0].active = false;
            target[4].GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezePositionX | RigidbodyConstraints2D.FreezeRotation;

            // The sound plays only if the mouse was not already fat.
            if (target[4].GetComponent<MouseScript>().isFat == false)
            {
                target[12].GetComponent<AudioSource>().Play();
            }

            target[4].GetComponent<MouseScript>().isFat = true;


            target[3].GetComponent<TilemapScript>().RemoveCellAll(new Vector3Int(271, 3, 0));
            target[3].GetComponent<TilemapScript>().RemoveCellAll(new Vector3Int(272, 3, 0));
            target[3].GetComponent<TilemapScript>().RemoveCellAll(new Vector3Int(273, 3, 0));
            target[3].GetComponent<TilemapScript>().RemoveCellAll(new Vector3Int(274, 3, 0));

            target[10].GetComponent<MouseScript>().mouseHurtArea.GetComponent<IsLifeCheck>().isLife = false;


        }

        // isFact orders the steps: this step needs the first one done, and clearing the flag lets
        // the first step run again.
        if (target[4].transform.position.x >= 271f && target[4].transform.position.y <= 1.92f && isFact == true)
        {
            isFact = false;
            target[4].GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeRotation;
            target[4].GetComponent<MouseScript>().isFat = false;
            target[4].transform.localScale = new Vector3(-1, 1, 1);


            target[2].active = true;
            target[1].active = false;

            target[8].active = true;
            target[9].GetComponent<BoxCollider2D>().enabled = false;
            target[9].GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.None;
            isRotate = true;
            // With its collider off and its constraints removed, target[9] flies off at (5, 20),
            // and Update spins it at -50 degrees per second from then on.
            target[9].GetComponent<Rigidbody2D>().velocity = new Vector2(5, 20);

            target[11].GetComponent<MouseScript>().mouseHurtArea.GetComponent<IsLifeCheck>().isLife = false;
        }

        if(isRotate == true)
        {
            target[9].transform.Rotate(0, 0, -50 * Time.deltaTime);
        }
    }

}
