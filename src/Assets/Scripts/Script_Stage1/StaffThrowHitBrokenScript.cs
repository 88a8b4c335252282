/*
 * Handles what happens when a thrown staff's trigger touches something, with actionNumber choosing
 * the reaction. Modes 0 and 1 ignore objects tagged PlantForm, and mode 2 ignores Ground. Each
 * mode removes the staff by destroying this object's parent. While isFlash is set, Update blinks
 * the Animator's sprite.
 */
using UnityEngine;
using DG.Tweening;
using Com.LuisPedroFonseca.ProCamera2D;

public class StaffThrowHitBrokenScript : MonoBehaviour
{
    [SerializeField]
    private Animator animator;
    [SerializeField]
    private int actionNumber;  //モードチェンジ
    [SerializeField]
    private bool isFlash;
    [SerializeField]
    private GameObject hitEffect;

    /// <summary>
    /// Blink countdown in seconds. It starts at 0, so the sprite toggles on the first frame that
    /// isFlash is on.
    /// </summary>
    private float timeCD;
    void Start()
    {
        
    }


    void Update()
    {
        if (isFlash == true)
        {
            // Each time the countdown drops below zero it resets to 0.05 and the sprite flips,
            // giving about 20 toggles per second.
            timeCD -= 1 * Time.deltaTime;

            if (timeCD < 0)
            {
                timeCD = 0.05f;
                if (animator.GetComponent<SpriteRenderer>().enabled == false)
                {
                    animator.GetComponent<SpriteRenderer>().enabled = true;
                }
                else
                {
                    if (animator.GetComponent<SpriteRenderer>().enabled = true)
                    {
                        animator.GetComponent<SpriteRenderer>().enabled = false;
                    }
                }
            }
        }
    }
    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag != "PlantForm")
        {
            if (actionNumber == 0)
            {
                animator.Play("Broken");
                // Detaching the animated sprite keeps it alive, so the Broken animation can still
                // play after the parent is destroyed on the next line.
                animator.transform.parent = null;
                Destroy(gameObject.transform.parent.gameObject);
            }
            if (actionNumber == 1)
            {
                // Turning off this trigger keeps a second contact from repeating the bounce.
                GetComponent<BoxCollider2D>().enabled = false;
                // Reverses and halves the horizontal speed while launching the parent upward. For
                // example, a velocity of (8, -3) becomes (-4, 10).
                transform.parent.GetComponent<Rigidbody2D>().velocity = new Vector2((-transform.parent.GetComponent<Rigidbody2D>().velocity.x / 2), 10);
                transform.parent.GetComponent<Rigidbody2D>().gravityScale = 5.0f;
                animator.Play("Broken");
                isFlash = true;
                Instantiate(hitEffect, transform.position, Quaternion.identity);
                // The two-second delay leaves time for the bounce, the flashing and the hit effect
                // before the parent is removed.
                Destroy(gameObject.transform.parent.gameObject, 2);
            }
        }
        if (collision.gameObject.tag != "Ground")
        {
            if (actionNumber == 2)
            {
                GetComponent<BoxCollider2D>().enabled = false;
                Instantiate(hitEffect, transform.position, Quaternion.identity);
                Destroy(gameObject.transform.parent.gameObject, 0);
            }
        }
    }
}
