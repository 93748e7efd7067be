// Stands in for Unity's Collider: a box of the given size, centred on its object and never turned.
using System;

namespace UnityEngine;

public class Collider : Component
{
    // The distance along the ray to the box, or -1 when the ray misses it.
    internal float Hit(Ray ray)
    {
        float near = 0, far = float.PositiveInfinity;
        for (var i = 0; i < 3; i++)
        {
            var low = (transform.position[i] - size[i] / 2 - ray.origin[i]) / ray.direction[i];
            var high = (transform.position[i] + size[i] / 2 - ray.origin[i]) / ray.direction[i];
            if (float.IsNaN(low) || float.IsNaN(high)) return -1;
            near = Math.Max(near, Math.Min(low, high));
            far = Math.Min(far, Math.Max(low, high));
        }

        return near <= far && near < float.PositiveInfinity ? near : -1;
    }

    internal bool Overlaps(Collider other)
    {
        for (var i = 0; i < 3; i++)
            if (Math.Abs(transform.position[i] - other.transform.position[i]) >= (size[i] + other.size[i]) / 2) return false;
        return true;
    }

    public Vector3 size;
    public bool isTrigger;
}
