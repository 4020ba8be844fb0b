// Stand-in for the Unity engine: the UI components that the scripts read and write. Nothing is drawn.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class Image : Component
    {
        public Sprite sprite;
    }

    public class Scrollbar : Component
    {
        public float value;
    }

    /// <summary>value is held within 0 to maxValue.</summary>
    public class Slider : Component
    {
        public float maxValue = 1;
        float current;

        public float value
        {
            get => current;
            set => current = System.Math.Clamp(value, 0, maxValue);
        }
    }
}
