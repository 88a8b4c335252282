/*
 * Tracks whether an object named "Nell" is touching this point, by collision or trigger. While it
 * is, pressing the configured up key asks the room script to hide its enemies 1 s later.
 */
using UnityEngine;

public class AssistSceneTransferPointScript : MonoBehaviour
{
    /// <summary>
    /// Both contact types share this flag, so leaving either one clears it even if the other
    /// contact remains.
    /// </summary>
    [SerializeField]bool isCanTransfer;
    [SerializeField]RoomActive_CityScript roomActive_CityScript;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        if(Input.GetKeyDown(InputControllerScript.UpKeyCode)&&isCanTransfer)
        {
            // Each press during contact schedules another call, so several presses within a second
            // run EnemyHide several times.
            Invoke("Hide",1);
        }
    }
    void Hide()
    {
        roomActive_CityScript.EnemyHide();
    }
    private void OnCollisionEnter2D(Collision2D collision)
    {
        if(collision.gameObject.name=="Nell")
        {
            isCanTransfer=true;
        }
    }
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.gameObject.name=="Nell")
        {
            isCanTransfer=true;
        }
    }
    private void OnCollisionExit2D(Collision2D collision)
    {
        if(collision.gameObject.name=="Nell")
        {
            isCanTransfer=false;
        }
    }
    private void OnTriggerExit2D(Collider2D collision)
    {
        if(collision.gameObject.name=="Nell")
        {
            isCanTransfer=false;
        }
    }
}
