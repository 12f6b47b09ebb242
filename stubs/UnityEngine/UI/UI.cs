// Stand-in for Unity's UI (UnityEngine.UI): Graphic, Text, Image and Slider hold their values; nothing is drawn.
namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public virtual Color color { get; set; } = Color.white;
    }

    public class Text : Graphic
    {
        public virtual string text { get; set; } = "";
    }

    public class Image : Graphic
    {
        public Sprite sprite { get; set; }
        public float fillAmount { get; set; } = 1f;
    }

    public class Slider : MonoBehaviour
    {
        float min, max = 1f, current;

        public float minValue { get => min; set { min = value; this.value = current; } }
        public float maxValue { get => max; set { max = value; this.value = current; } }
        public virtual float value { get => current; set => current = Mathf.Clamp(value, min, max); }
    }
}
