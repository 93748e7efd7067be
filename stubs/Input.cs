// Stands in for Unity's Input: the host fills in the held keys, the keys let go of this frame and the mouse.
using System.Collections.Generic;

namespace UnityEngine;

public static class Input
{
    public static bool GetKey(string name) => keys.Contains(name);

    public static bool GetKeyUp(KeyCode key) => up.Contains(key.ToString().ToLower());

    public static bool GetMouseButtonDown(int button) => button == 0 && clicked;

    public static float GetAxis(string axisName) => (GetKey(axes[axisName][1]) ? 1 : 0) - (GetKey(axes[axisName][0]) ? 1 : 0);

    public static bool GetButton(string buttonName) => GetKey(axes[buttonName][0]) || GetKey(axes[buttonName][1]);

    static Dictionary<string, string[]> axes = new Dictionary<string, string[]>
    {
        ["Horizontal"] = new[] { "left", "right" },
        ["Vertical"] = new[] { "down", "up" },
        ["Fire1"] = new[] { "left ctrl", "left ctrl" },
        ["Fire2"] = new[] { "left alt", "left alt" },
    };

    public static HashSet<string> keys = new HashSet<string>();
    public static HashSet<string> up = new HashSet<string>();
    public static bool clicked;
    public static Vector3 mousePosition;
}
