// Stands in for Unity's MonoBehaviour: a script whose timers run on scaled time.
using System.Collections.Generic;

namespace UnityEngine;

public class MonoBehaviour : Component
{
    public void InvokeRepeating(string methodName, float time, float repeatRate)
    {
        invokes[methodName] = new[] { Engine.time + time, repeatRate };
    }

    public void CancelInvoke(string methodName)
    {
        invokes.Remove(methodName);
    }

    internal bool started;
    internal Dictionary<string, float[]> invokes = new Dictionary<string, float[]>();
}
