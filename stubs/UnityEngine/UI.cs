// Stand-in for the Unity engine, which can't be had here: the UI texts, images and sliders, with
// nothing drawn. A text shown and a fade are printed.
using System;

namespace UnityEngine.UI
{
    public class Text : Component
    {
        string shown = "";
        public Color color = new Color(1, 1, 1);

        public string text
        {
            get => shown;
            set
            {
                shown = value;
                Engine.Log($"text {gameObject.name}: \"{value}\"");
            }
        }
    }

    public class Image : Component
    {
        public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) =>
            Engine.Log($"fade {gameObject.name} to {alpha:0.##} in {duration:0.##} s");
    }

    /// <summary>From 0 to 1; setting a new value calls onValueChanged.</summary>
    public class Slider : Component
    {
        float current;
        public Action<float> onValueChanged;

        public float value
        {
            get => current;
            set
            {
                value = Math.Clamp(value, 0, 1);
                if (value == current) return;
                current = value;
                onValueChanged?.Invoke(value);
            }
        }
    }
}
