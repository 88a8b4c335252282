/*
 * Hides its own object once the current state on animator layer 0 passes 90 percent of its
 * normalized time. A deactivated object stops receiving Update calls.
 */
using UnityEngine;

public class ExplosionAnimFinishScript : MonoBehaviour
{
    [SerializeField] private Animator anim;

    private AnimatorStateInfo animStateInfo;
    void Start()
    {
        
    }

    void Update()
    {
        animStateInfo = anim.GetCurrentAnimatorStateInfo(0);

        if (animStateInfo.normalizedTime > 0.9f)
        {
            this.gameObject.SetActive(false);
        }
    }
}
