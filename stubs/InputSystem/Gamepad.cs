// Stand-in for the Input System's gamepad (UnityEngine.InputSystem.Gamepad): a plain device that
// records the motor speeds it is given. No device is driven.
namespace UnityEngine.InputSystem
{
    public class Gamepad
    {
        public static Gamepad current { get; internal set; } = new Gamepad();
        public float lowFrequencyMotorSpeed { get; private set; }
        public float highFrequencyMotorSpeed { get; private set; }

        public void SetMotorSpeeds(float lowFrequency, float highFrequency)
        {
            lowFrequencyMotorSpeed = lowFrequency;
            highFrequencyMotorSpeed = highFrequency;
        }

        public void ResetHaptics() => SetMotorSpeeds(0, 0);
    }
}
