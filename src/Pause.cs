/*
 * Flips a pause flag each time Escape is released. Pausing sets Time.timeScale to 0 and shows
 * three GUI objects; resuming sets it back to 1 and hides them. Main hides all three objects at
 * the outset.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

[Serializable]
public class Pause : MonoBehaviour
{
    public virtual void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            if (pause) pause = false;
            else pause = true;
            if (pause)
            {
                // A time scale of 0 stops scaled time, so physics and deltaTime-driven motion halt
                // while Update keeps reading keys.
                Time.timeScale = 0;
                pauseGUI.active = true;
                pauseGUI1.active = true;
                pauseGUI2.active = true;
            }
            else
            {
                Time.timeScale = 1;
                pauseGUI.active = false;
                pauseGUI1.active = false;
                pauseGUI2.active = false;
            }
        }
    }

    public virtual void Main()
    {
        pauseGUI.active = false;
        pauseGUI1.active = false;
        pauseGUI2.active = false;
    }

    public bool pause;
    public GameObject pauseGUI;
    public GameObject pauseGUI1;
    public GameObject pauseGUI2;
}
