// Stand-in for Unity's UI package (UnityEngine.UI) and Canvas: Graphic, Image, Text, Button, Slider, Toggle, ScrollRect as plain
// components; a Button is clicked by the host (Host.Click), which invokes onClick. Not Unity's code.
using UnityEngine.Events;

namespace UnityEngine
{
    /// <summary>
    /// UI components held as plain fields, with no layout or drawing; Slider clamps its value and,
    /// like Toggle, raises onValueChanged only when the stored value actually changes.
    /// </summary>
    public class Canvas : Behaviour { }
}

namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public Color color = Color.white;
        public bool raycastTarget = true;
    }

    public class Image : Graphic
    {
        public Sprite sprite;
        public float fillAmount = 1f;
        public Material material = new Material();
    }

    public class Text : Graphic
    {
        public string text = "";
        public Font font;
    }

    public class ScrollRect : MonoBehaviour { }

    public class Selectable : MonoBehaviour
    {
        public bool interactable = true;
    }

    public class Button : Selectable
    {
        public class ButtonClickedEvent : UnityEvent { }
        public ButtonClickedEvent onClick = new ButtonClickedEvent();
    }

    public class Slider : Selectable
    {
        public class SliderEvent : UnityEvent<float> { }
        public SliderEvent onValueChanged = new SliderEvent();
        public float minValue, maxValue = 1f;
        float current;

        public float value
        {
            get => current;
            set
            {
                float v = Mathf.Clamp(value, minValue, maxValue);
                if (v == current) return;
                current = v;
                onValueChanged.Invoke(v);
            }
        }
    }

    public class Toggle : Selectable
    {
        public class ToggleEvent : UnityEvent<bool> { }
        public ToggleEvent onValueChanged = new ToggleEvent();
        bool on = true;

        public bool isOn
        {
            get => on;
            set
            {
                if (on == value) return;
                on = value;
                onValueChanged.Invoke(value);
            }
        }
    }
}
