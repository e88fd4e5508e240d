// Stand-in for Unity's UI package (UnityEngine.UI: Text, Image, RawImage, Button, Slider) and its
// events (UnityEngine.Events): each widget keeps its state so that a host can show it and press it.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        readonly List<Action> calls = new List<Action>();
        public void AddListener(Action call) { calls.Add(call); }
        public void Invoke() { foreach (Action call in calls.ToArray()) call(); }
    }

    public class UnityEvent<T>
    {
        readonly List<Action<T>> calls = new List<Action<T>>();
        public void AddListener(Action<T> call) { calls.Add(call); }
        public void Invoke(T value) { foreach (Action<T> call in calls.ToArray()) call(value); }
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;

    public class Graphic : Behaviour
    {
        public Color color = Color.white;
        public bool raycastTarget = true;
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Image : Graphic
    {
        float fill = 1f;
        public Sprite sprite;
        /// <summary>Held in 0..1.</summary>
        public float fillAmount { get { return fill; } set { fill = Mathf.Clamp01(value); } }
    }

    public class RawImage : Graphic
    {
        public Texture texture;
    }

    public class Selectable : Behaviour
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
        float current, max = 1f;
        public SliderEvent onValueChanged = new SliderEvent();

        public float maxValue { get { return max; } set { max = value; Set(current); } }
        /// <summary>Held in 0..maxValue; a change calls onValueChanged, as the engine's slider does.</summary>
        public float value { get { return current; } set { Set(value); } }

        void Set(float v)
        {
            v = Mathf.Clamp(v, 0f, max);
            if (v == current) return;
            current = v;
            onValueChanged.Invoke(v);
        }
    }
}
