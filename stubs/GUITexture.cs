// Stands in for Unity's GUITexture.
namespace UnityEngine;

public class GUITexture : Component
{
    public Texture texture;
}
