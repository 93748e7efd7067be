/*
 * Marks the third level as finished. When a collider tagged EndFinish enters this trigger, it
 * saves 3 under SavedLevel3, and MenuLevelLock reads that value to enable level4Collider.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using Boo.Lang.Runtime;


[Serializable]
public class Level3_Unlocker : MonoBehaviour
{
    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.tag == "EndFinish")
        {
            PlayerPrefs.SetInt("SavedLevel3", 3);
            Debug.Log("SavedLevel = 3");
        }
    }

    public virtual void Main()
    {
    }
}
