// Stands in for Unity's Color.
namespace UnityEngine;

public struct Color
{
    public static Color green => new Color { g = 1, a = 1 };

    public float r;
    public float g;
    public float b;
    public float a;
}
