using UnityEngine;

// 商店按钮的状态：Nell 站在商店前时为 1，离开时为 0（ShopScenesButtonShow 设置）。
public class ShopingButtonCtrlScript : MonoBehaviour
{
    public int type;
}
