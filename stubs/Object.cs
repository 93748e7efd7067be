// Stands in for Unity's UnityEngine.Object: a named thing that a null reference turns false.
namespace UnityEngine;

public class Object
{
    public virtual string name { get; set; }

    public override string ToString() => name;

    public static implicit operator bool(Object o) => o is object;
}
