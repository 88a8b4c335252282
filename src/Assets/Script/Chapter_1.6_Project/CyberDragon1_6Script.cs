using UnityEngine;

// 赛博龙：血量与行动编号；闪电打中弱点时 Hit() 扣血。
public class CyberDragon1_6Script : MonoBehaviour
{
    public int hp = 3;
    public int actionNumber;

    public void Hit()
    {
        if (hp > 0) hp--;
    }
}
