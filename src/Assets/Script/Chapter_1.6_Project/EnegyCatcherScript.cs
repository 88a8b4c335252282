/*
 * Charging plays the charge animation and schedules Fire after chargeTime. Fire spawns an active
 * copy of bolt at the catcher's position, then either destroys the catcher or returns it to idle
 * with the sign lit again.
 */
using UnityEngine;

// 能量收集器：开战时亮起受雷提示（ThunderredOn）；赛博龙的闪电打进吸收区时熄灭提示（ThunderredOff）并充能（Charging），
// 充满后放出电弹（子物体 BoltAttaceArea 带着它飞向龙的弱点），再亮起等下一道雷。
// 龙只剩最后一滴血时打来的那道雷会让它 isDestory：放完这一发就毁掉。
public class EnegyCatcherScript : MonoBehaviour
{
    [SerializeField] private GameObject thunderredSign;
    [SerializeField] private Animator animator;
    [SerializeField] private GameObject bolt;
    [SerializeField] private float chargeTime = 1f;
    public bool isCharging;
    public bool isDestory;

    public void ThunderredOn()
    {
        thunderredSign.active = true;
    }

    public void ThunderredOff()
    {
        thunderredSign.active = false;
    }

    public void Charging()
    {
        //正在充能时再来的雷不另算
        if (isCharging) return;
        animator.Play("Charging");
        // Invoke finds Fire by its name, so renaming Fire means changing this string too.
        Invoke("Fire", chargeTime);
    }

    void Fire()
    {
        isCharging = false;
        // The spawned copy is activated explicitly, so the bolt template itself can stay inactive.
        Instantiate(bolt, transform.position, Quaternion.identity).active = true;
        // isDestory is read when Fire runs, not when charging began. Setting it during the charge
        // still destroys the catcher after this shot.
        if (isDestory)
        {
            Destroy(gameObject);
        }
        else
        {
            animator.Play("Idle");
            ThunderredOn();
        }
    }
}
