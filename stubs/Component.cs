// Stands in for Unity's Component: a part of a GameObject.
namespace UnityEngine;

public class Component : Object
{
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public override string name => gameObject.name;
    public string tag => gameObject.tag;
    public Rigidbody rigidbody => gameObject.GetComponent<Rigidbody>();
    public GUITexture guiTexture => gameObject.GetComponent<GUITexture>();
}
