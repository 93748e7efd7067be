/*
 * Marks level four finished: when its object enters a collider tagged EndFinish, it stores 4 under
 * SavedLevel4 and logs it, and any other collider changes nothing.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;
using Boo.Lang.Runtime;


[Serializable]
public class Level4_Unlocker : MonoBehaviour
{
    public virtual void OnTriggerEnter(Collider other)
    {
        if (other.tag == "EndFinish")
        {
            // MenuLevelLockX unlocks FreeMode when SavedLevel4 holds exactly 4.
            PlayerPrefs.SetInt("SavedLevel4", 4);
            Debug.Log("SavedLevel = 4");
        }
    }

    public virtual void Main()
    {
    }
}
