/*
 * Marks level one finished: when its object enters a collider tagged EndFinish, it stores 1 under
 * SavedLevel1 and logs it, and any other collider changes nothing.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using Boo.Lang.Runtime;


[Serializable]
public class Level1_Unlocker : MonoBehaviour
{
    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.tag == "EndFinish")
        {
            // MenuLevelLock unlocks level two when SavedLevel1 holds exactly 1.
            PlayerPrefs.SetInt("SavedLevel1", 1);
            Debug.Log("SavedLevel = 1");
        }
    }

    public virtual void Main()
    {
    }
}
