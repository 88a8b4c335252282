using UnityEngine;

/// <summary>
/// 按键设定：所有脚本读取这里的键位
/// </summary>
public class InputControllerScript : MonoBehaviour
{
    public static KeyCode LeftKeyCode = KeyCode.LeftArrow;//左移
    public static KeyCode RightKeyCode = KeyCode.RightArrow;//右移
    public static KeyCode UpKeyCode = KeyCode.UpArrow;//上
    public static KeyCode DuckKeyCode = KeyCode.DownArrow;//蹲下
    public static KeyCode JumpKeyCode = KeyCode.Z;//跳跃
    public static KeyCode ActionKeyCode = KeyCode.X;//行动
    public static KeyCode OptionsKeyCode = KeyCode.C;//选项
}
