using UnityEngine;

public class LazerShooterFireScript : MonoBehaviour
{
    Animator animator;
    public bool isFire;
    [SerializeField] BoxCollider2D boxCollider2D;
    // Start is called before the first frame update
    void Start()
    {
        animator = GetComponent<Animator>();
        animator.Play("LazerShooter-A");
    }

    // Update is called once per frame
    void Update()
    {
        if (isFire)
        {
            try
            {
                boxCollider2D.enabled = true;
            }
            catch
            {

            }
        }
        else if (!isFire)
        {
            try
            {
                boxCollider2D.enabled = false;
            }
            catch
            {

            }
        }
    }
}
