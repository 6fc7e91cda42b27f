// Stand-in for Unity's SpriteRenderer: nothing is drawn, the sprite and color are kept.
namespace UnityEngine;

public class SpriteRenderer : Behaviour
{
    public Sprite sprite;
    public Color color = new Color(1, 1, 1, 1);
}
