/*
 * Draws a start button. Start loads three textures from Resources. Each OnGUI pass assigns them to
 * the button states of the shared GUI skin, then draws a 110 by 110 button at (900, 450) that
 * loads scene index 2.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

[Serializable]
public class StartButton : MonoBehaviour
{
    public virtual void Start()
    {
        image = Resources.Load("Button_Start_Default") as Texture2D;
        image1 = Resources.Load("Button_Start_Hover") as Texture2D;
        image2 = Resources.Load("Button_Start_Cllicked") as Texture2D;
    }

    public virtual void OnGUI()
    {
        // These writes change GUI.skin itself, so other buttons drawn with that skin show the same
        // textures.
        GUI.skin.button.normal.background = image;
        GUI.skin.button.hover.background = image1;
        GUI.skin.button.active.background = image2;
        if (GUI.Button(new Rect(900, 450, 110, 110), " ")) Application.LoadLevel(2);
    }

    public virtual void Main()
    {
    }

    public Texture2D image;
    public Texture2D image1;
    public Texture2D image2;
}
