/*
 * Gates a tutorial area. Touching it opens talk box T-1-1 and freezes Nell's controls while the
 * box shows, and after it closes Nell moves left for half a second before control returns. Once
 * all four dummies report a nonzero GetChangedNumber, the gate's collider is disabled and the wall
 * destroyed.
 */
using UnityEngine;

public class DummyHurtCheckScript : MonoBehaviour
{
    [SerializeField]
    private FakeDummyScript[] dummy;
    [SerializeField]
    private CameraFollow cameraFollow;
    [SerializeField]
    private GameObject wall;
    [SerializeField]
    private Nell_Script nell;
    private bool isActive;
    [SerializeField]
    private TalkBoxGroupScript talkBoxGroup;
    public bool isTalkBoxShow;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // This is checked every frame, so the gate opens as soon as the last of the four dummies
        // has changed.
        if(dummy[0].GetChangedNumber() > 0 && dummy[1].GetChangedNumber() > 0 && dummy[2].GetChangedNumber() > 0 && dummy[3].GetChangedNumber() > 0)
        {
            this.GetComponent<BoxCollider2D>().enabled = false;
            Destroy(wall);
        }

        if(isActive == true)
        {
            if (isTalkBoxShow == true)
            {
                nell.isCanCtrlMoveSys = false;
                nell.isCanCtrlJumpSys = false;

                nell.isRightButtonPush = false;
                nell.isLeftButtonPush = false;
            }

            // When the talk box closes, holding Nell's left button and scheduling LeftMove moves
            // Nell left for 0.5 seconds before control is restored.
            if(talkBoxGroup.isShow == false && isTalkBoxShow == true && nell.isLeftButtonPush == false)
            {
                nell.isLeftButtonPush = true;
                Invoke("LeftMove", .5f);
            }
        }
    }

    void LeftMove()
    {
        nell.isLeftButtonPush = false;
        isTalkBoxShow = false;
        isActive = false;
        nell.isCanCtrlMoveSys = true;
        nell.isCanCtrlJumpSys = true;
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        isActive = true;
        talkBoxGroup.isShow = true;
        isTalkBoxShow = true;
        talkBoxGroup.ReadButton("T-1-1");
    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        isActive = true;
        talkBoxGroup.isShow = true;
        isTalkBoxShow = true;
        talkBoxGroup.ReadButton("T-1-1");
    }

    private void OnTriggerStay2D(Collider2D collision)
    {
        // While the overlap lasts, Nell's right button is released on every physics step.
        nell.isRightButtonPush = false;
    }
}
