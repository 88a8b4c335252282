using UnityEngine;

/// <summary>
/// 存档面板：主画面选择开始后打开
/// </summary>
public class NewGameGroupScript : MonoBehaviour
{
    [SerializeField]
    private GameObject newGamePanel;
    [SerializeField]
    private MainIconScript[] mainIconScript;//0:主画面指标 1:存档画面指标
    public int escapeLevel;//0:主画面 1:存档画面 2:删除确认

    public void NewGamePanelShow()
    {
        newGamePanel.active = true;
        mainIconScript[0].isUse = false;
        mainIconScript[1].isUse = true;
        escapeLevel = 1;
    }
}
