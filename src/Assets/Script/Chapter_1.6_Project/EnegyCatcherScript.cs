using UnityEngine;

// 能量收集器：等雷时亮起提示（ThunderredOn/Off），被闪电打中时充能；isDestory 后被毁。
public class EnegyCatcherScript : MonoBehaviour
{
    [SerializeField] private GameObject thunderredSign;
    [SerializeField] private Animator animator;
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
        animator.Play("Charging");
    }

    void Update()
    {
        if (isDestory) Destroy(gameObject);
    }
}
