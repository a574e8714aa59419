// Stand-in for Unity's UI components (UnityEngine.UI) and events (UnityEngine.Events), with the
// members the game's scripts and the scene builders use.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent
    {
        readonly List<UnityAction> calls = new List<UnityAction>();
        public void AddListener(UnityAction call) => calls.Add(call);
        public void Invoke()
        {
            foreach (var call in calls.ToArray()) call();
        }
    }

    public class UnityEvent<T0>
    {
        readonly List<UnityAction<T0>> calls = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> call) => calls.Add(call);
        public void Invoke(T0 arg0)
        {
            foreach (var call in calls.ToArray()) call(arg0);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
        public Color color;
        public int fontSize = 14;
    }

    public class Image : Component
    {
        public Sprite sprite;
    }

    public class Button : Component
    {
        public UnityEvent onClick = new UnityEvent();
    }

    public class Slider : Component
    {
        float current;
        public UnityEvent<float> onValueChanged = new UnityEvent<float>();

        /// <summary>onValueChanged runs when the value changes.</summary>
        public float value
        {
            get => current;
            // Takes any value as given: this stub has no minValue, maxValue or wholeNumbers.
            // Unity's Slider clamps the value to its range and rounds it for whole numbers before
            // notifying.
            set
            {
                if (current == value) return;
                current = value;
                onValueChanged.Invoke(value);
            }
        }
    }

    public class InputField : Component
    {
        string current = "";
        /// <summary>The Text that shows what is typed.</summary>
        public Text textComponent;

        public string text
        {
            get => current;
            set
            {
                current = value;
                if (textComponent != null) textComponent.text = value;
            }
        }
    }
}
