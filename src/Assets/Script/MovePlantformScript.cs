/*
 * This platform handles 2D contacts. While another body touches it, that body is made a child of
 * the platform, so it is carried along, and it is unparented when contact ends. Bodies tagged
 * "Smash" are left alone, and parenting happens only when isChangedParent is set. When isStop is
 * set, the object named KeyMouse has its MouseScript speed replaced by the conveyor's speed while
 * it touches the platform.
 */
using UnityEngine;

public class MovePlantformScript : MonoBehaviour
{
    [SerializeField]
    private bool isStop;
    [SerializeField]
    private bool isChangedParent = true;
    [SerializeField]
    private ConveyorScript cv; 
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    private void OnCollisionStay2D(Collision2D collision)
    {
        if (collision.transform.tag != "Smash" && isChangedParent == true)
            collision.transform.parent = this.transform;
        if (collision.transform.name == "KeyMouse" && isStop == true)
        {
            // This runs on every contact step, so a change to cv.speed during contact is picked up
            // right away.
            collision.gameObject.GetComponent<MouseScript>().moveSpeed = cv.speed;
        }
    }
    private void OnCollisionExit2D(Collision2D collision)
    {
        if (collision.transform.tag != "Smash" && isChangedParent == true)            
            collision.transform.parent = null;
        if (collision.transform.name == "KeyMouse" && isStop == true)
        {
            // On exit the speed is set to a fixed 3, not to the value the mouse had before it
            // touched the platform.
            collision.gameObject.GetComponent<MouseScript>().moveSpeed = 3f;
        }
    }
}
