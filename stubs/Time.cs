// Stands in for Unity's Time: deltaTime is the frame's seconds times timeScale.
namespace UnityEngine;

public static class Time
{
    public static float deltaTime;
    public static float timeScale = 1;
}
