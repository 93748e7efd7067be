// Stands in for Unity's Mathf.
using System;

namespace UnityEngine;

public static class Mathf
{
    public static float Abs(float f) => Math.Abs(f);

    public static float Lerp(float a, float b, float t) => a + (b - a) * Math.Clamp(t, 0, 1);

    // Goes the short way round.
    public static float LerpAngle(float a, float b, float t)
    {
        var delta = ((b - a) % 360 + 360) % 360;
        if (delta > 180) delta -= 360;
        return a + delta * Math.Clamp(t, 0, 1);
    }
}
