/*
 * Update runs a thunder cooldown and Hit counts hits down. Both use hp, and the thunder stops once
 * hp reaches 0.
 */
using UnityEngine;

// 赛博龙：血量与行动编号。开战后（actionNumber >= 1）闪电收回嘴里满 thunderCDTime 秒就再放一道；
// 闪电打中弱点时 Hit() 扣血，血量归零时不再放雷，放出毁灭爆炸并停掉 Boss 音乐。
public class CyberDragon1_6Script : MonoBehaviour
{
    public int hp = 3;
    public int actionNumber;
    [SerializeField] private GameObject thunderbolt;
    [SerializeField] private GameObject cyberDragonDestory;
    [SerializeField] private CyberDragonBossTrigger1_6Script cyberDragonBossTrigger1_6Script;
    [SerializeField] private float thunderCDTime = 3f;
    private float thunderTime;

    void Update()
    {
        // The timer only runs while the thunderbolt object is inactive, so the cooldown counts
        // from when the bolt goes away, not from when it was fired.
        if (actionNumber >= 1 && hp > 0 && !thunderbolt.activeSelf)
        {
            thunderTime += Time.deltaTime;
            if (thunderTime >= thunderCDTime)
            {
                thunderTime = 0;
                thunderbolt.active = true;
            }
        }
    }

    public void Hit()
    {
        // Hits after death do nothing, so the destroy effect and the BGM stop happen only once.
        // Starting from hp 3, exactly three hits are needed.
        if (hp <= 0) return;
        hp--;
        if (hp == 0)
        {
            cyberDragonDestory.active = true;
            cyberDragonBossTrigger1_6Script.StopBossBGM();
        }
    }
}
