// Stand-in for Unity's Camera: nothing is drawn, the viewport rect is kept.
namespace UnityEngine;

public class Camera : Behaviour
{
    public Rect rect = new Rect(0, 0, 1, 1);
}
