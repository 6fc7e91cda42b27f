// Stand-in for Unity's Transform: place, turn and size, and a parent that children follow.
using System.Collections.Generic;

namespace UnityEngine;

/// <summary>
/// Position and rotation compose up the parent chain; unlike Unity, parent scale is ignored, and
/// setting parent keeps the local rather than the world position.
/// </summary>
public class Transform : Component
{
    public Vector3 localPosition;
    public Vector3 localScale = new Vector3(1, 1, 1);
    Quaternion localRotation = Quaternion.identity;
    internal Transform parentTransform;
    internal List<Transform> children = new List<Transform>();

    public Transform parent
    {
        get { return parentTransform; }
        set
        {
            if (parentTransform != null)
            {
                parentTransform.children.Remove(this);
            }
            parentTransform = value;
            if (value != null)
            {
                value.children.Add(this);
            }
        }
    }

    public Vector3 position
    {
        get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
        set { localPosition = parent == null ? value : Quaternion.Inverse(parent.rotation) * (value - parent.position); }
    }

    public Quaternion rotation
    {
        get { return parent == null ? localRotation : parent.rotation * localRotation; }
        set { localRotation = parent == null ? value : Quaternion.Inverse(parent.rotation) * value; }
    }

    public Vector3 up
    {
        get { return rotation * Vector3.up; }
        set { rotation = Quaternion.FromToRotation(Vector3.up, value); }
    }

    public Vector3 forward { get { return rotation * Vector3.forward; } }

    public void Rotate(Vector3 axis, float angle)
    {
        localRotation = localRotation * Quaternion.AngleAxis(angle, axis);
    }

    public void Translate(Vector3 translation, Space relativeTo = Space.Self)
    {
        position += relativeTo == Space.World ? translation : rotation * translation;
    }
}
