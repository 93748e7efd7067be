// Stands in for Unity's Application: a level asked for loads at the end of the frame.
namespace UnityEngine;

public static class Application
{
    public static void LoadLevel(string name)
    {
        Engine.pending = name;
    }

    public static void LoadLevel(int index)
    {
        Engine.pending = Engine.levels[index];
    }
}
