/*
 * While this area overlaps an object named StaircaseCheckArea, it sets isUseSpLayerStep on the
 * parent's Nell_Script and clears it on exit. It acts only when isNell is set, and the parent must
 * carry Nell_Script.
 */
using UnityEngine;

public class StaircaseCheckAreaScript : MonoBehaviour
{
    [SerializeField]
    private bool isNell;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerStay2D(Collider2D collision)
    {
        if (collision.gameObject.name == "StaircaseCheckArea" && isNell)
        {
            // Reasserted on every stay frame, so after leaving one of two overlapping areas the
            // flag is set again by the next stay callback.
            transform.parent.GetComponent<Nell_Script>().isUseSpLayerStep = true;
        }
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.gameObject.name == "StaircaseCheckArea" && isNell)
        {
            transform.parent.GetComponent<Nell_Script>().isUseSpLayerStep = false;
        }
    }
}
