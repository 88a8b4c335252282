/*
 * Latches this object onto the collider named KeyMouse when it enters the trigger. It plays a
 * flash, shows the catch effect, marks the mouse's MouseScript as caught and reparents itself
 * under the mouse. While isJumpBroken is set, Update later releases and destroys it once the mouse
 * rises faster than 0.1.
 */
using DG.Tweening;
using UnityEngine;

public class CatchKeyMouseScript : MonoBehaviour
{
    [SerializeField] private Animator anim;
    [SerializeField] private GameObject catchAnim;
    [SerializeField] private int actionNumber;
    [SerializeField] private GameObject[] targetObject;
    [SerializeField] private bool isJumpBroken;
    [SerializeField] private Rigidbody2D mouseRigidbody2D;
    private GameObject mouseObject;
    [SerializeField] private AudioSource clickSound;
    void Start()
    {
        
    }


    void Update()
    {
        // Any exception thrown while checking or releasing the mouse is swallowed, and Update
        // tries again next frame.
        try
        {
            if (mouseRigidbody2D != null && mouseRigidbody2D.velocity.y > 0.1f &&isJumpBroken)
            {
                mouseObject.GetComponent<MouseScript>().isCatch = false;
                Destroy(gameObject);
            }
        }
        catch
        {
            
        }
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.name == "KeyMouse")
        {
            mouseRigidbody2D = collision.gameObject.GetComponent<Rigidbody2D>();
            anim.Play("Footboard(Flash)");
            catchAnim.active = true;
            mouseObject = collision.gameObject;
            collision.GetComponent<MouseScript>().isCatch = true;
            // Disabling its own trigger collider makes the catch happen only once, even though the
            // object now moves with the mouse.
            GetComponent<BoxCollider2D>().enabled = false;
            clickSound.Play();
            this.transform.parent = collision.transform;
            // This branch reads targetObject[0], [1] and [2], so the array needs three entries
            // when actionNumber is 1.
            if (actionNumber == 1)
            {
                targetObject[0].active = true;
                targetObject[2].active = false;
                targetObject[1].GetComponent<ConveyorScript>().isLeft = true;
            }
            // The tween on targetObject[0] runs for every actionNumber, and an exception from it
            // is ignored.
            try
            {
                targetObject[0].transform.DOLocalMoveY(0, 0.5f);
            }
            catch
            {
                
            }
            
        }
        
    }
}
