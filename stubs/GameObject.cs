// Stands in for Unity's GameObject: an object of the scene that holds components.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

public class GameObject : Object
{
    public GameObject(string name)
    {
        this.name = name;
        transform = new Transform { gameObject = this };
        Engine.objects.Add(this);
    }

    public T AddComponent<T>() where T : Component, new()
    {
        var component = new T { gameObject = this };
        components.Add(component);
        return component;
    }

    public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();

    /// <summary>
    /// Inactive objects are found too; Unity's GameObject.Find returns only active ones.
    /// </summary>
    public static GameObject Find(string name) => Engine.objects.Find(o => o.name == name);

    // An inactive object gets no messages.
    public void SendMessage(string methodName, object value = null)
    {
        if (!active) return;
        foreach (var component in components.ToArray())
        {
            // Only public methods answer; Unity's SendMessage reaches private ones too.
            var method = component.GetType().GetMethod(methodName);
            method?.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
        }
    }

    public string tag = "Untagged";
    public bool active = true;
    public readonly Transform transform;
    public List<Component> components = new List<Component>();
}
