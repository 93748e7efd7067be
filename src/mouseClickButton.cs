/*
 * When the pointer enters this object, OnMouseEnter shows hoverTex on its guiTexture.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

[Serializable]
public class mouseClickButton : MonoBehaviour
{
    public virtual void OnMouseEnter()
    {
        guiTexture.texture = hoverTex;
    }

    public virtual void Main()
    {
    }

    public Texture2D normalTex;
    public Texture2D hoverTex;
}
