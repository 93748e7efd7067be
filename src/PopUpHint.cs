/*
 * PopUp and PopUpHide show or hide the popUp object by setting its active flag, and callers decide
 * when each runs.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

[Serializable]
public class PopUpHint : MonoBehaviour
{
    public virtual void PopUp()
    {
        popUp.active = true;
    }

    public virtual void PopUpHide()
    {
        popUp.active = false;
    }

    public virtual void Main()
    {
    }

    public GameObject popUp;
}
