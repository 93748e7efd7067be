// Stands in for Unity's player: the scene's objects, the frame in Unity's order, and the level load.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public static class Engine
{
    // Clears the scene (statics stay) and has the host build the named one.
    public static void Load(string name)
    {
        objects.Clear();
        touching.Clear();
        under = null;
        build(name);
    }

    public static void Frame(float seconds)
    {
        Time.deltaTime = seconds * Time.timeScale;
        time += Time.deltaTime;
        foreach (var behaviour in Behaviours().Where(b => !b.started))
        {
            behaviour.started = true;
            Call(behaviour, "Main");
            Call(behaviour, "Start");
        }

        Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out var hit, float.PositiveInfinity);
        // Only OnMouseEnter is sent, and only when the collider under the mouse changes to
        // another; Unity also sends OnMouseOver and OnMouseExit.
        if (hit.collider != under && (under = hit.collider)) under.gameObject.SendMessage("OnMouseEnter");
        foreach (var body in objects.Where(o => o.active && o.GetComponent<Rigidbody>()).ToArray()) Touch(body.GetComponent<Collider>());
        Send("Update");
        foreach (var behaviour in Behaviours())
            foreach (var invoke in behaviour.invokes.ToArray())
                if (invoke.Value[0] <= time)
                {
                    invoke.Value[0] += invoke.Value[1];
                    Call(behaviour, invoke.Key);
                }

        Send("LateUpdate");
        Send("OnGUI");
        Input.up.Clear();
        Input.clicked = false;
        var level = pending;
        pending = null;
        if (level != null) Load(level);
    }

    static IEnumerable<MonoBehaviour> Behaviours() =>
        objects.ToArray().SelectMany(o => o.components.OfType<MonoBehaviour>().Where(b => b.gameObject.active).ToArray());

    static void Call(MonoBehaviour behaviour, string methodName)
    {
        behaviour.GetType().GetMethod(methodName)?.Invoke(behaviour, null);
    }

    static void Send(string methodName)
    {
        foreach (var o in objects.ToArray()) o.SendMessage(methodName);
    }

    // Sends the body OnTriggerEnter or OnCollisionEnter when its box starts to overlap another.
    static void Touch(Collider body)
    {
        foreach (var other in objects.Where(o => o.active).Select(o => o.GetComponent<Collider>()).Where(c => c && c != body).ToArray())
        {
            // Only the Rigidbody's object is told, and no Exit message is sent; Unity tells both
            // objects and sends OnTriggerExit or OnCollisionExit.
            if (!body.Overlaps(other)) touching.Remove((body, other));
            else if (touching.Add((body, other)))
                body.gameObject.SendMessage(other.isTrigger ? "OnTriggerEnter" : "OnCollisionEnter", other.isTrigger ? other : new Collision());
        }
    }

    public static List<GameObject> objects = new List<GameObject>();
    public static string[] levels;
    public static Action<string> build;
    public static float time;
    internal static string pending;
    static Collider under;
    static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();
}
