/*
 * PadVibrate runs both motors at full speed and schedules StopVibrate, which resets the pad's
 * haptics. With no gamepad it does nothing.
 */
using UnityEngine;
using UnityEngine.InputSystem;

/// <summary>
/// 手柄振动：振动指定秒数后停止
/// </summary>
public class GamePadVibrateScript : MonoBehaviour
{
    public void PadVibrate(float time)
    {
        if (Gamepad.current == null) return;
        Gamepad.current.SetMotorSpeeds(1f, 1f);
        // A new call restarts the timer. For example, PadVibrate(1) followed by PadVibrate(2) half
        // a second later stops at 2.5 s, not at 1 s.
        CancelInvoke("StopVibrate");
        Invoke("StopVibrate", time);
    }

    void StopVibrate()
    {
        Gamepad.current.ResetHaptics();
    }
}
