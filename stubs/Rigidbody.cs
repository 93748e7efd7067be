// Stands in for Unity's Rigidbody: it keeps its velocity and gravity setting but moves nothing.
namespace UnityEngine;

public class Rigidbody : Component
{
    public void AddRelativeForce(float x, float y, float z)
    {
        velocity = velocity + transform.rotation * new Vector3(x, y, z);
    }

    public bool useGravity;
    public Vector3 velocity;
}
