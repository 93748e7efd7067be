// Stands in for Unity's Ray: an origin and a direction of length 1.
using System;

namespace UnityEngine;

public struct Ray
{
    public Ray(Vector3 origin, Vector3 direction)
    {
        this.origin = origin;
        this.direction = direction * (1 / (float)Math.Sqrt(direction.x * direction.x + direction.y * direction.y + direction.z * direction.z));
    }

    public Vector3 origin;
    public Vector3 direction;
}
