// Stand-in for Unity's Physics: raycasts against the boxes, gravity on bodies, and trigger messages.
using System.Collections.Generic;

namespace UnityEngine;

public static class Physics
{
    static Vector3 gravity = new Vector3(0, -9.81f, 0);
    static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

    /// <summary>
    /// The default mask -1 takes every layer, while Unity's default skips Ignore Raycast.
    /// </summary>
    public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance, int layerMask = -1)
    {
        hitInfo = new RaycastHit();
        Vector3 dir = direction.normalized;
        float nearest = maxDistance;
        foreach (BoxCollider box in Boxes())
        {
            if ((layerMask & (1 << box.gameObject.layer)) == 0)
            {
                continue;
            }
            float enter = float.MinValue;
            float exit = float.MaxValue;
            int face = 0;
            for (int i = 0; i < 3; i++)
            {
                if (dir[i] == 0)
                {
                    if (origin[i] < box.min[i] || origin[i] > box.max[i])
                    {
                        enter = float.MaxValue;
                    }
                    continue;
                }
                float near = (box.min[i] - origin[i]) / dir[i];
                float far = (box.max[i] - origin[i]) / dir[i];
                if (near > far)
                {
                    (near, far) = (far, near);
                }
                if (near > enter)
                {
                    enter = near;
                    face = i;
                }
                exit = System.Math.Min(exit, far);
            }
            if (enter >= 0 && enter <= exit && enter <= nearest)
            {
                nearest = enter;
                Vector3 normal = Vector3.zero;
                normal[face] = dir[face] > 0 ? -1 : 1;
                hitInfo = new RaycastHit { point = origin + dir * enter, normal = normal, collider = box };
            }
        }
        return hitInfo.collider != null;
    }

    internal static List<BoxCollider> Boxes()
    {
        List<BoxCollider> boxes = new List<BoxCollider>();
        foreach (GameObject go in Engine.objects)
        {
            BoxCollider box = go.GetComponent<BoxCollider>();
            if (box != null && go.activeInHierarchy)
            {
                boxes.Add(box);
            }
        }
        return boxes;
    }

    /// <summary>
    /// There is no collision response: non-kinematic bodies fall through solid boxes and get no
    /// OnCollision messages, unlike in Unity.
    /// </summary>
    internal static void Step()
    {
        foreach (GameObject go in Engine.objects)
        {
            Rigidbody body = go.GetComponent<Rigidbody>();
            if (body == null || !go.activeInHierarchy)
            {
                continue;
            }
            if (body.isKinematic)
            {
                body.velocity = Vector3.zero;
            }
            else
            {
                body.velocity = (body.velocity + gravity * Time.deltaTime) * System.Math.Max(0, 1 - body.drag * Time.deltaTime);
                go.transform.position += body.velocity * Time.deltaTime;
            }
        }
        Triggers();
    }

    /// <summary>
    /// Unity needs a Rigidbody on one side for trigger messages and also sends them to the body's
    /// object. Here any pair with a trigger gets them, sent only to the colliders' own objects.
    /// </summary>
    static void Triggers()
    {
        List<BoxCollider> boxes = Boxes();
        HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
        for (int i = 0; i < boxes.Count; i++)
        {
            for (int j = i + 1; j < boxes.Count; j++)
            {
                BoxCollider a = boxes[i];
                BoxCollider b = boxes[j];
                if ((a.isTrigger || b.isTrigger) && Overlap(a, b))
                {
                    now.Add((a, b));
                    string message = touching.Contains((a, b)) ? "OnTriggerStay" : "OnTriggerEnter";
                    Send(a, message, b);
                    Send(b, message, a);
                }
            }
        }
        foreach ((Collider a, Collider b) in touching)
        {
            if (!now.Contains((a, b)) && a.gameObject.activeInHierarchy && b.gameObject.activeInHierarchy)
            {
                Send(a, "OnTriggerExit", b);
                Send(b, "OnTriggerExit", a);
            }
        }
        touching = now;
    }

    /// <summary>
    /// Ignores rotation and scale, which Unity's boxes follow.
    /// </summary>
    static bool Overlap(BoxCollider a, BoxCollider b)
    {
        Vector3 amin = a.min, amax = a.max, bmin = b.min, bmax = b.max;
        for (int i = 0; i < 3; i++)
        {
            if (amax[i] < bmin[i] || bmax[i] < amin[i])
            {
                return false;
            }
        }
        return true;
    }

    static void Send(Collider self, string message, Collider other)
    {
        foreach (Component c in self.gameObject.components.ToArray())
        {
            if (c is MonoBehaviour script)
            {
                script.Call(message, other);
            }
        }
    }

    internal static void Clear()
    {
        touching.Clear();
    }
}
