/*
 * Moves a target object to a fixed point behind a screen fade when Nell is touching this object
 * and the up key is pressed. Touch enter and exit, by collision or by trigger, set and clear
 * isCanTransfer. Update then fades out and disables control and the hurt zone. TransferStart moves
 * the object and sets its facing after 1 second, and TransferEnd fades back and restores control
 * 0.5 seconds after that.
 */
using UnityEngine;

public class SceneTransferPointScript : MonoBehaviour
{
    [SerializeField]
    GameObject transferTarObject;
    [SerializeField]
    Vector3 tarPoint;
    [SerializeField]
    FadeInOutScript fadeInOutScript;
    [SerializeField]
    bool isCanTransfer;

    [SerializeField]
    GameObject playerHurt;
    [SerializeField]
    Nell_Script nell_Script;

    // Start is called before the first frame update
    void Start()
    {
        // Needs a child named PlayerHurtZone on the target; without it, .gameObject is read from
        // null.
        playerHurt = transferTarObject.transform.FindChild("PlayerHurtZone").gameObject;
        // Finds Nell by name, so an object named Nell must be active when Start runs.
        nell_Script = GameObject.Find("Nell").GetComponent<Nell_Script>();
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(InputControllerScript.UpKeyCode) && isCanTransfer == true)
        {
            TransferPoint();
            // Clearing the flag at once means further key presses during the fade do nothing until
            // Nell touches a transfer point again.
            isCanTransfer = false;

            nell_Script.isCanCtrlJumpSys = false;
            nell_Script.isCanCtrlMoveSys = false;
            nell_Script.isLeftButtonPush = false;
            nell_Script.isRightButtonPush = false;
            playerHurt.active = false;
        }
    }

    void TransferPoint()
    {
        fadeInOutScript.FadeIn1();
        Invoke("TransferStart", 1);
    }

    void TransferStart()
    {
        transferTarObject.transform.position = tarPoint;
        Invoke("TransferEnd", 0.5f);

        // True gives x scale -1 and false gives 1, so the sign meaning depends on how the sprite
        // is drawn.
        if (isFaceToRight == true)
        {
            transferTarObject.transform.localScale = new Vector3(-1, 1, 1);
        }
        else
        {
            transferTarObject.transform.localScale = new Vector3(1, 1, 1);
        }
    }

    [SerializeField]
    bool isFaceToRight = true;

    void TransferEnd()
    {
        fadeInOutScript.FadeOut1();
        playerHurt.active = true;

        // Only the jump and move control flags are restored; the button flags stay cleared.
        nell_Script.isCanCtrlJumpSys = true;
        nell_Script.isCanCtrlMoveSys = true;
    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.name == "Nell")
        {
            isCanTransfer = true;
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.name == "Nell")
        {
            isCanTransfer = true;
        }
    }

    private void OnCollisionExit2D(Collision2D collision)
    {
        if (collision.gameObject.name == "Nell")
        {
            isCanTransfer = false;
        }
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.gameObject.name == "Nell")
        {
            isCanTransfer = false;
        }
    }
}
