// Stands in for Unity's PlayerPrefs, kept in memory.
using System.Collections.Generic;

namespace UnityEngine;

public static class PlayerPrefs
{
    public static int GetInt(string key) => values.TryGetValue(key, out var value) ? value : 0;

    public static void SetInt(string key, int value)
    {
        values[key] = value;
    }

    static Dictionary<string, int> values = new Dictionary<string, int>();
}
