// Stands in for Unity's GUISkin.
namespace UnityEngine;

public class GUISkin
{
    public GUIStyle button = new GUIStyle();
}
