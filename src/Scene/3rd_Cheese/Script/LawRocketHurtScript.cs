using UnityEngine;

public class LawRocketHurtScript : MonoBehaviour
{
    [SerializeField] Animator anim;
    [SerializeField] BusinessmanLawScript businessman;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.name == "RocketBang" || collision.name == "RocketSmasher(Clone)")
        {
            anim.Play("businessmanHurt");
            businessman.isHitFly = true;

        }
    }
}
