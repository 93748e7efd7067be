/*
 * Marks level two finished: when its object enters a collider tagged EndFinish, it stores 2 under
 * SavedLevel2 and logs it, and any other collider changes nothing.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using Boo.Lang.Runtime;


[Serializable]
public class Level2_Unlocker : MonoBehaviour
{
    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.tag == "EndFinish")
        {
            // MenuLevelLock unlocks level three when SavedLevel2 holds exactly 2.
            PlayerPrefs.SetInt("SavedLevel2", 2);
            Debug.Log("SavedLevel = 2");
        }
    }

    public virtual void Main()
    {
    }
}
