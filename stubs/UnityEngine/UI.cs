// Stand-in for Unity's UI (not Unity's code): the text, image and slider that the scripts use.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class Image : Component
    {
        public Color color = Color.white;
        float fill = 1;

        public float fillAmount
        {
            get { return fill; }
            set { fill = System.Math.Clamp(value, 0f, 1f); }
        }
    }

    public class Slider : Component
    {
        public float value;
    }
}
