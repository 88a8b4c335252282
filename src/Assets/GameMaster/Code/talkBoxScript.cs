/*
 * Opens a dialogue and, once it closes, starts the boss and gives control back to the player.
 * ShowBox must run first, because Update only acts while isActive is set.
 */
using UnityEngine;

// Bang 登场的对话（TrapScript 的 "Boss1-1"）：ShowBox 像 TredreSceneTScript.ShowBox 那样，在自己的台词编号
// Text1-5-1A 上打开对话框；读完关上后，与 TrapScript 跳过这段对话时一样，Bang 开打，Nell 恢复操控。
public class talkBoxScript : MonoBehaviour
{
    [SerializeField] private TalkBoxGroupScript talkBoxGroup;
    [SerializeField] private BossBangActionScript bossBang;
    [SerializeField] private Nell_Script nell;
    [SerializeField] private AudioSource[] startSound;
    string talkNumber = "Text1-5-1A";
    bool isActive;

    void Update()
    {
        // isShow turning false after ShowBox set it true means the dialogue was read. isActive is
        // cleared first, so the start sounds and actionNumber = 1 happen only once.
        if (isActive && talkBoxGroup.isShow == false)
        {
            isActive = false;
            bossBang.actionNumber = 1;
            for (int i = 0; i < startSound.Length; i++)
            {
                startSound[i].Play();
            }
            nell.isCanCtrlJumpSys = true;
            nell.isCanCtrlMoveSys = true;
        }
    }

    public void ShowBox()
    {
        isActive = true;
        // The box is shown before the line is read, the same order the other dialogue openers use.
        talkBoxGroup.isShow = true;
        talkBoxGroup.ReadButton(talkNumber);
    }
}
