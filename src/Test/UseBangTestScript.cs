/*
 * Swaps the controlled character while a three-key combination is held. O+P+Q switches to bang,
 * and W+P+Q switches to leo. Each swap turns the new character on and points Nell_Script's
 * animator at it. It also hides Nell's sprite, face and tail and shows the new face.
 */
using UnityEngine;

public class UseBangTestScript : MonoBehaviour
{
    [SerializeField]
    private Nell_Script nell_Script;

    [SerializeField] private GameObject nellOri;
    [SerializeField] private GameObject bang;
    [SerializeField] private GameObject leo;

    [SerializeField] private GameObject nellface;
    [SerializeField] private GameObject bangface;
    [SerializeField] private GameObject leoface;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // The check uses GetKey, so the swap runs again on every frame the keys are held. If W and
        // O are both held, both blocks run and leo's Animator ends up assigned.
        if (Input.GetKey(KeyCode.O) && Input.GetKey(KeyCode.P) && Input.GetKey(KeyCode.Q))
        {
            bang.active = true;

            // originalNell is set to this object's own SpriteRenderer, not to one taken from bang
            // or leo.
            nell_Script.originalNell = GetComponent<SpriteRenderer>();
            nell_Script.anim = bang.GetComponent<Animator>();
            nell_Script.nellTailAnimator.gameObject.active = false;

            nellOri.active = false;
            nellface.active = false;
            bangface.active = true;
        }

        if (Input.GetKey(KeyCode.W) && Input.GetKey(KeyCode.P) && Input.GetKey(KeyCode.Q))
        {
            leo.active = true;

            nell_Script.originalNell = GetComponent<SpriteRenderer>();
            nell_Script.anim = leo.GetComponent<Animator>();
            nell_Script.nellTailAnimator.gameObject.active = false;

            nellOri.active = false;
            nellface.active = false;
            leoface.active = true;
        }
    }
}
