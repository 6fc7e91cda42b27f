// Stand-in for Unity's BoxCollider: an axis-aligned box of this size round its object.
namespace UnityEngine;

public class BoxCollider : Collider
{
    public Vector3 size = new Vector3(1, 1, 1);

    internal Vector3 min { get { return transform.position - size / 2; } }
    internal Vector3 max { get { return transform.position + size / 2; } }
}
