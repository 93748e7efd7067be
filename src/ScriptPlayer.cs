/*
 * Runs a match clock. Start logs gameTime and schedules CountDown every second after a one-second
 * delay, and each tick adds 10 to time and takes 1 from gameTime.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using Boo.Lang.Runtime;


[Serializable]
public class ScriptPlayer : MonoBehaviour
{
    public virtual void Start()
    {
        Debug.Log(RuntimeServices.op_Addition("Game Time ", gameTime));
        InvokeRepeating("CountDown", 1, 1);
    }

    public virtual void CountDown()
    {
        time += 10;
        // From the default 30, gameTime reaches -30 after 60 ticks, about a minute. The repeat is
        // then cancelled and SceneWin loads.
        if ((gameTime -= 1) == -30)
        {
            CancelInvoke("CountDown");
            if (gameTime == -30) Application.LoadLevel("SceneWin");
        }
    }

    public virtual void OnGUI()
    {
        GUI.contentColor = Color.green;
    }

    public virtual void Main()
    {
    }

    public string tagName;
    public float rayDistance = 100;
    public int score = 50;
    public float gameTime = 30;
    public float loadWaitTime = 4;
    public int numberOfPointsToWin = 10;
    public int time;
}
