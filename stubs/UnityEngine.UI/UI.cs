// Stand-in for Unity's UI (UnityEngine.UI, UnityEngine.Events, UnityEngine.EventSystems): plain
// holders of what the scripts set and read; a button's onClick is a real event that the host
// (standing in for the player's tap) invokes. Nothing is drawn.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    /// <summary>
    /// Keeps the UI values that the scripts set. Setting a toggle, slider, scrollbar, input field
    /// or dropdown value raises that control's onValueChanged with the stored value. The input
    /// field raises it even when the text is unchanged. A button's onClick runs only when the host
    /// invokes it.
    /// </summary>
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);
    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) => listeners.Add(call);
        public void Invoke() { foreach (var l in listeners.ToArray()) l(); }
    }
    /// <summary>
    /// Unity's UnityEvent&lt;T0&gt; has AddListener, but this one does not. Nothing can subscribe
    /// to a change on a toggle, slider, scrollbar, input field or dropdown, so Invoke here reaches
    /// no listener.
    /// </summary>
    public class UnityEvent<T0>
    {
        readonly List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();
        public void Invoke(T0 arg) { foreach (var l in listeners.ToArray()) l(arg); }
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : Behaviour
    {
        public static EventSystem current { get; set; }
        /// <summary>True while the host says a finger or the mouse is over a UI element.</summary>
        public static bool PointerOverUI { get; set; }
        public bool IsPointerOverGameObject() => PointerOverUI;
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;

    public class Graphic : Behaviour
    {
        public Color color { get; set; } = Color.white;
    }
    public class MaskableGraphic : Graphic { }
    public class Text : MaskableGraphic
    {
        string value = "";
        public string text { get => value; set => this.value = value ?? ""; }
    }
    public class Image : MaskableGraphic
    {
        public Sprite sprite { get; set; }
        public float fillAmount { get => fill; set => fill = Mathf.Clamp01(value); }
        float fill = 1f;
    }
    public class Selectable : Behaviour
    {
        public bool interactable { get; set; } = true;
    }
    public class Button : Selectable
    {
        public class ButtonClickedEvent : UnityEvent { }
        public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();
    }
    public class Toggle : Selectable
    {
        public class ToggleEvent : UnityEvent<bool> { }
        bool on;
        public ToggleEvent onValueChanged { get; set; } = new ToggleEvent();
        /// <summary>Changing it raises onValueChanged, as a tap would.</summary>
        public bool isOn { get => on; set { if (on == value) return; on = value; onValueChanged.Invoke(value); } }
    }
    public class Slider : Selectable
    {
        public class SliderEvent : UnityEvent<float> { }
        float v;
        public SliderEvent onValueChanged { get; set; } = new SliderEvent();
        public float minValue { get; set; }
        public float maxValue { get; set; } = 1f;
        public bool wholeNumbers { get; set; }
        public float value
        {
            get => v;
            set
            {
                float n = Mathf.Clamp(value, minValue, maxValue);
                if (wholeNumbers) n = Mathf.Round(n);
                if (n == v) return;
                v = n; onValueChanged.Invoke(n);
            }
        }
    }
    public class Scrollbar : Selectable
    {
        public class ScrollEvent : UnityEvent<float> { }
        float v;
        public ScrollEvent onValueChanged { get; set; } = new ScrollEvent();
        public float value { get => v; set { float n = Mathf.Clamp01(value); if (n == v) return; v = n; onValueChanged.Invoke(n); } }
    }
    public class InputField : Selectable
    {
        public class OnChangeEvent : UnityEvent<string> { }
        string t = "";
        public OnChangeEvent onValueChanged { get; set; } = new OnChangeEvent();
        public int characterLimit { get; set; }
        public string text { get => t; set { t = value ?? ""; if (characterLimit > 0 && t.Length > characterLimit) t = t.Substring(0, characterLimit); onValueChanged.Invoke(t); } }
    }
    public class Dropdown : Selectable
    {
        public class DropdownEvent : UnityEvent<int> { }
        int v;
        public DropdownEvent onValueChanged { get; set; } = new DropdownEvent();
        public int value { get => v; set { if (v == value) return; v = value; onValueChanged.Invoke(value); } }
    }
}

namespace UnityEngine
{
    public class RectTransform : Transform { }
    public class Canvas : Behaviour { }
}
