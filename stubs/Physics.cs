// Stands in for Unity's Physics: rays against the active colliders.
namespace UnityEngine;

public static class Physics
{
    public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
    {
        hitInfo = default;
        foreach (var o in Engine.objects)
        {
            var collider = o.GetComponent<Collider>();
            // Boxes around the ray's origin hit at 0; Unity ignores them.
            var distance = o.active && collider ? collider.Hit(ray) : -1;
            if (distance < 0 || distance > maxDistance) continue;
            maxDistance = distance;
            hitInfo.collider = collider;
        }

        return hitInfo.collider;
    }
}
