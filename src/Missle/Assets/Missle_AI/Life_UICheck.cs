/*
 * Shows the owning object's hp as six heart objects. At hp 6 all are shown, each point below that
 * hides one more starting from hertUi[0], and hp 0 or less hides all, so the hearts still shown
 * are always the highest indices. An hp above 6 matches no branch and leaves the hearts unchanged.
 */
using UnityEngine;

/// <summary>
/// 依血量顯示生命UI
/// </summary>
public class Life_UICheck : MonoBehaviour
{
    [SerializeField]
    private IsLifeCheck isLifeCheck;//血量判定(玩家擁有之腳本)
    [SerializeField]
    private GameObject[] hertUi;
    void Start()
    {
        // Replaces the Inspector reference with the IsLifeCheck on this same object, so that
        // component must sit beside this one.
        isLifeCheck = this.GetComponent<IsLifeCheck>();
    }

    // Update is called once per frame
    void Update()
    {
        // Runs every frame, and hertUi needs at least six entries; for example, hp 4 hides indices
        // 0 and 1 and shows 2 to 5.
        if (isLifeCheck.hp == 6)//如果生命6滴
        {
            hertUi[0].active = true;
            hertUi[1].active = true;
            hertUi[2].active = true;
            hertUi[3].active = true;
            hertUi[4].active = true;
            hertUi[5].active = true;

        }
        else if (isLifeCheck.hp == 5)//如果生命5滴
        {
            hertUi[0].active = false;
            hertUi[1].active = true;
            hertUi[2].active = true;
            hertUi[3].active = true;
            hertUi[4].active = true;
            hertUi[5].active = true;

        }
        else if (isLifeCheck.hp == 4)//如果生命4滴
        {
            hertUi[0].active = false;
            hertUi[1].active = false;
            hertUi[2].active = true;
            hertUi[3].active = true;
            hertUi[4].active = true;
            hertUi[5].active = true;

        }
        else if (isLifeCheck.hp == 3)//如果生命3滴
        {
            hertUi[0].active = false;
            hertUi[1].active = false;
            hertUi[2].active = false;
            hertUi[3].active = true;
            hertUi[4].active = true;
            hertUi[5].active = true;

        }
        else if (isLifeCheck.hp == 2)//如果生命2滴
        {
            hertUi[0].active = false;
            hertUi[1].active = false;
            hertUi[2].active = false;
            hertUi[3].active = false;
            hertUi[4].active = true;
            hertUi[5].active = true;

        }
        else if (isLifeCheck.hp == 1)//如果生命1滴
        {
            hertUi[0].active = false;
            hertUi[1].active = false;
            hertUi[2].active = false;
            hertUi[3].active = false;
            hertUi[4].active = false;
            hertUi[5].active = true;

        }
        else if (isLifeCheck.hp <= 0)//如果生命0滴
        {
            hertUi[0].active = false;
            hertUi[1].active = false;
            hertUi[2].active = false;
            hertUi[3].active = false;
            hertUi[4].active = false;
            hertUi[5].active = false;
        }
    }
}
