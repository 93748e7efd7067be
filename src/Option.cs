/*
 * SetGameVolume writes its argument straight to AudioListener.volume, which scales all audio heard
 * in the game.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

[Serializable]
public class Option : MonoBehaviour
{
    public virtual void SetGameVolume(float vol)
    {
        AudioListener.volume = vol;
    }

    public virtual void SetGameDisplay(float vol)
    {
    }

    public virtual void Main()
    {
    }
}
