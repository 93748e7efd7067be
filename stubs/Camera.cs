// Stands in for Unity's Camera: a 60-degree view of a 1280x720 screen.
using System;

namespace UnityEngine;

public class Camera : Component
{
    public static Camera main => Engine.objects.Find(o => o.active && o.tag == "MainCamera")?.GetComponent<Camera>();

    public Ray ScreenPointToRay(Vector3 position)
    {
        var scale = (float)Math.Tan(Math.PI / 6) / 360;
        return new Ray(transform.position, transform.rotation * new Vector3((position.x - 640) * scale, (position.y - 360) * scale, 1));
    }
}
