// A stand-in for the Unity engine: the UI components that the scripts read and set.
using System;
using System.Collections.Generic;

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    /// <summary>Keeps value within 0..maxValue.</summary>
    public class Slider : Component
    {
        float max = 1f, valor;
        public float maxValue { get { return max; } set { max = value; this.value = valor; } }
        public float value { get { return valor; } set { valor = Math.Max(0f, Math.Min(max, value)); } }
    }

    public class Button : Component
    {
        public class ButtonClickedEvent
        {
            readonly List<Action> ouvintes = new List<Action>();
            public void AddListener(Action call) { ouvintes.Add(call); }
            public void Invoke() { foreach (Action a in ouvintes) a(); }
        }

        public ButtonClickedEvent onClick = new ButtonClickedEvent();
    }
}
