using UnityEngine;

// Bang 登场前的对话：像 TredreSceneTScript.ShowBox 那样，在自己的台词编号上打开对话框。
public class talkBoxScript : MonoBehaviour
{
    [SerializeField] private TalkBoxGroupScript talkBoxGroup;
    public string talkNumber;

    public void ShowBox()
    {
        talkBoxGroup.isShow = true;
        talkBoxGroup.ReadButton(talkNumber);
    }
}
