// Stands in for Unity's Transform: position and rotation; Euler angles in Unity's order (z, then x, then y).
using System;

namespace UnityEngine;

public class Transform : Component
{
    public Vector3 eulerAngles
    {
        get
        {
            var forward = rotation * Vector3.forward;
            var right = rotation * new Vector3(1, 0, 0);
            var up = rotation * new Vector3(0, 1, 0);
            return new Vector3(Degrees(Math.Asin(Math.Clamp(-forward.y, -1, 1))), Degrees(Math.Atan2(forward.x, forward.z)),
                Degrees(Math.Atan2(right.y, up.y)));
        }
        set => rotation = Quaternion.Euler(value.x, value.y, value.z);
    }

    public void Rotate(float xAngle, float yAngle, float zAngle)
    {
        rotation = rotation * Quaternion.Euler(xAngle, yAngle, zAngle);
    }

    public void Translate(float x, float y, float z)
    {
        position = position + rotation * new Vector3(x, y, z);
    }

    public void LookAt(Transform target)
    {
        var d = target.position - position;
        eulerAngles = new Vector3(Degrees(-Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z))), Degrees(Math.Atan2(d.x, d.z)), 0);
    }

    static float Degrees(double radians) => (float)((radians * 180 / Math.PI % 360 + 360) % 360);

    public Vector3 position;
    public Quaternion rotation = Quaternion.Euler(0, 0, 0);
}
