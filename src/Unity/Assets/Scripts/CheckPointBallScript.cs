/*
 * Plays a checkpoint animation on any collision. At 30% of that animation it turns on the flag
 * sound. Once the animation passes its end, it activates the flag and its collider and destroys
 * the ball.
 */
using UnityEngine;

public class CheckPointBallScript : MonoBehaviour
{
    [SerializeField] private Animator anim;
    [SerializeField] private GameObject flagObj;
    [SerializeField] private GameObject flagSound;
    private AnimatorStateInfo animStateInfo;
    void Start()
    {
        // After one second, rotation is frozen and the velocity is set to a slight upward 0.1.
        Invoke("BallFreezeRotation", 1f);
    }


    void Update()
    {
        animStateInfo = anim.GetCurrentAnimatorStateInfo(0);
        // A normalizedTime above 1 means the state has played past its end once. The name check
        // keeps other states from triggering this.
        if (animStateInfo.normalizedTime > 1 && animStateInfo.IsName("CheckPointBall") == true)
        {
            flagObj.active = true;
            flagObj.GetComponent<BoxCollider2D>().enabled = true;
            Destroy(gameObject);
        }
        if(animStateInfo.normalizedTime > 0.3 && animStateInfo.IsName("CheckPointBall") == true&&flagSound.active == false)
        {
            flagSound.active = true;
        }
    }

    void BallFreezeRotation()
    {
        GetComponent<Rigidbody2D>().constraints = RigidbodyConstraints2D.FreezeRotation;
        GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0.1f);
    }

    void OnCollisionEnter2D(Collision2D collision)
    {
        anim.Play("CheckPointBall");
    }
}
