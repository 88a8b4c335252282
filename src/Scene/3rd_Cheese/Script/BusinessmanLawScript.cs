using UnityEngine;

public class BusinessmanLawScript : MonoBehaviour
{
    [SerializeField] Animator anim;
    public bool isHitFly;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }


}
