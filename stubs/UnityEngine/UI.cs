// Stand-in for the Unity engine's UI and scene modules: a slider, a text and an image that only keep their values.
using System;

namespace UnityEngine.UI
{
    public class Slider : Behaviour
    {
        float current;

        public float value
        {
            get => current;
            set => current = Math.Clamp(value, 0f, 1f);
        }
    }

    public class Text : Behaviour
    {
        public string text;
    }

    public class Image : Behaviour
    {
        public Color color;
    }
}

namespace UnityEngine.SceneManagement
{
    public class SceneManager { }
}
