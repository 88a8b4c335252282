/*
 * Each frame, this object sinks and two child pieces shrink and spin; once the first piece's scale
 * reaches zero, both pieces hide, a replacement object appears in their place and is detached, and
 * a sound plays.
 */
using UnityEngine;

public class FlyStarBingScript : MonoBehaviour
{
    [SerializeField] private float speed;

    [SerializeField] private GameObject[] flyObject;

    [SerializeField] private GameObject bingObject;

    [SerializeField] private AudioSource bingSoundEffect;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        transform.position = new Vector3(transform.position.x, transform.position.y - 1f * Time.deltaTime,
            transform.position.z);
        
        // Both x and y lose speed per second, so at speed 0.5 a piece of scale 1 vanishes after 2
        // seconds.
        flyObject[0].transform.localScale = new Vector3(flyObject[0].transform.localScale.x - speed * Time.deltaTime,
            flyObject[0].transform.localScale.y - speed * Time.deltaTime, 1);
        flyObject[1].transform.localScale = new Vector3(flyObject[1].transform.localScale.x - speed * Time.deltaTime,
            flyObject[1].transform.localScale.y - speed * Time.deltaTime, 1);

        // The 10 degrees are applied per frame, not scaled by deltaTime, so the spin rate follows
        // the frame rate.
        flyObject[0].transform.Rotate(new Vector3(0f,0f,10f));
        flyObject[1].transform.Rotate(new Vector3(0f,0f,10f));
        
        // Requiring the replacement to be inactive stops the swap from repeating on later frames.
        if (flyObject[0].transform.localScale.x <= 0 && bingObject.active==false)
        {
            flyObject[0].active = false;
            flyObject[1].active = false;

            bingObject.active = true;
            bingObject.transform.localPosition = flyObject[0].transform.localPosition;
            // Unparenting stops the replacement from sinking along with this object.
            bingObject.transform.parent = null;
            bingSoundEffect.Play();
        }

    }
}
