/*
 * Update opens the sign's dialogue on an Action press when reading is allowed, Nell is inside the
 * trigger, and the box was closed both now and on the last frame. The trigger callbacks track
 * whether an object named exactly "Nell" is inside.
 */
using UnityEngine;

//告示牌：Nell站在牌前按动作键即可阅读（对话中不能读；关掉对话的那一下不算，上一帧对话框已关才能读）。
public class SighScript2 : MonoBehaviour
{
    public bool isCanRead = true;
    [SerializeField] private TalkBoxGroupScript talkBoxGroup;
    [SerializeField] private string readNumber;
    private bool isNellIn;
    private bool isTalkBoxShow;//上一帧对话框是否开着

    void Update()
    {
        if (isCanRead && isNellIn && talkBoxGroup.isShow == false && !isTalkBoxShow && Input.GetKeyDown(InputControllerScript.ActionKeyCode))
        {
            talkBoxGroup.isShow = true;
            talkBoxGroup.ReadButton(readNumber);
        }
        // Stored after the check, so the test above always sees the value from the previous frame.
        isTalkBoxShow = talkBoxGroup.isShow;
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.transform.name == "Nell") isNellIn = true;
    }

    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.transform.name == "Nell") isNellIn = false;
    }
}
