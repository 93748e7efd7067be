// Stands in for Unity's GUIStyle.
namespace UnityEngine;

public class GUIStyle
{
    public GUIStyleState normal = new GUIStyleState();
    public GUIStyleState hover = new GUIStyleState();
    public GUIStyleState active = new GUIStyleState();
}
