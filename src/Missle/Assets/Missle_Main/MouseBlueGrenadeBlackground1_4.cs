/*
 * Moves a background figure back and forth across x 133–155 forever; both animators play Run and
 * the velocity is fixed at 3 units/s. With isLeft true it moves toward +x and jumps back to 133
 * past 155; otherwise it moves toward -x and jumps to 155 below 135.
 */
using UnityEngine;

public class MouseBlueGrenadeBlackground1_4 : MonoBehaviour
{
    [SerializeField]
    private Animator[] anim;
    [SerializeField]
    private Rigidbody2D rigidbody2D;
    [SerializeField]
    private bool isLeft;
    // Start is called before the first frame update
    void Start()
    {
        anim[0].Play("Run");
        anim[1].Play("Run");
    }

    // Update is called once per frame
    void Update()
    {
        if(isLeft)
        {
            rigidbody2D.velocity = new Vector2(3, 0);
            if(this.transform.position.x > 155)
            {
                this.transform.position = new Vector3(133, this.transform.position.y, this.transform.position.z);
            }
        }
        else
        {
            rigidbody2D.velocity = new Vector2(-3, 0);
            if(this.transform.position.x < 135)
            {
                this.transform.position = new Vector3(155, this.transform.position.y, this.transform.position.z);
            }
        }
    }
}
