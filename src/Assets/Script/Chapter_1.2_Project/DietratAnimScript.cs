/*
 * Plays a scare sequence. While isCanScare is set, Idle switches to Scareing, and Scareing and
 * then Scared each hand off once their clip has played through once. The sequence ends in
 * ScareEnd, which has no handoff here.
 */
using UnityEngine;

public class DietratAnimScript : MonoBehaviour
{
    public bool isCanScare;
    public Animator anim;
    private AnimatorStateInfo animStateInfo;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        animStateInfo = anim.GetCurrentAnimatorStateInfo(0);

        if (isCanScare == true && animStateInfo.IsName("Idle"))
        {
            anim.Play("Scareing");
        }

        if (animStateInfo.normalizedTime > 1.0f && animStateInfo.IsName("Scareing"))
        {
            anim.Play("Scared");
        }

        if (animStateInfo.normalizedTime > 1.0f && animStateInfo.IsName("Scared"))
        {
            anim.Play("ScareEnd");
        }
    }
}
