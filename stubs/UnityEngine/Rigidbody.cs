// Stand-in for Unity's Rigidbody: a body that is not kinematic moves by its velocity under gravity, slowed by its drag.
namespace UnityEngine;

public class Rigidbody : Component
{
    public bool isKinematic;
    public float drag;
    public float angularDrag = 0.05f;
    internal Vector3 velocity;

    public void AddForce(Vector3 force)
    {
        if (!isKinematic)
        {
            velocity += force * Time.deltaTime;
        }
    }
}
