/*
 * Counts food eaten by the MouseScript on this object and marks it fat at 3 or more. While
 * overlapping Food, it eats one item at most every 0.05 s and raises the sound pitch by 0.05 per
 * bite. A Diet pickup clears fat and the count, sets localScale from isLeftMove, hides the
 * GroundGroup child and destroys the pickup.
 */
using UnityEngine;

public class MouseEatScript : MonoBehaviour
{
    public int count;
    private MouseScript mouseScript;
    [SerializeField]
    private AudioSource audioSource;
    [SerializeField]
    private float eatCDTime;
    // Start is called before the first frame update
    void Start()
    {
        mouseScript = this.GetComponent<MouseScript>();
    }

    // Update is called once per frame
    void Update()
    {
        // isFat is set again every frame while count stays at 3 or more; only a Diet pickup lowers
        // count.
        if(count >= 3)
        {
            mouseScript.isFat = true;

        }
        if(eatCDTime > 0)
        {
            eatCDTime -= 1 * Time.deltaTime;
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Diet")
        {
            mouseScript.isFat = false;
            count = 0;
            if(transform.GetComponent<MouseScript>().isLeftMove)
            {
                transform.localScale = new Vector3(1, 1, 1);
            }
            else
            {
                transform.localScale = new Vector3(-1, 1, 1);
            }
            transform.FindChild("GroundGroup").gameObject.active = false;
            Destroy(collision.gameObject);
        }
    }

    private void OnTriggerStay2D(Collider2D collision)
    {
        if (collision.tag == "Food" && eatCDTime <= 0)
        {
            count++;
            audioSource.Play();
            audioSource.pitch += 0.05f;
            eatCDTime = 0.05f;
            Destroy(collision.gameObject);
        }
    }
}
