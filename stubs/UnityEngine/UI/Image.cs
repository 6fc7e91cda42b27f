// Stand-in for Unity's UI Image: nothing is drawn, the color, sprite and fill are kept.
namespace UnityEngine.UI;

public class Image : Behaviour
{
    public Color color = new Color(1, 1, 1, 1);
    public Sprite sprite;
    float fill = 1;

    public float fillAmount { get { return fill; } set { fill = System.Math.Clamp(value, 0f, 1f); } }
}
