// Stand-ins for Unity's UI widgets: a slider that keeps its value in range and a text label.
namespace UnityEngine.UI
{
    public class Slider : Component
    {
        float current;

        public float minValue { get; set; }
        public float maxValue { get; set; } = 1f;

        public float value
        {
            get { return current; }
            set { current = value < minValue ? minValue : (value > maxValue ? maxValue : value); }
        }
    }

    public class Text : Component
    {
        public string text { get; set; } = "";
    }
}
