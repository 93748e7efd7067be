/*
 * Uses the same unlock scheme for the free-mode entry. Main reads the saved progress, and Update
 * enables level5Collider when SavedLevel4 is 4 and disables it at 0. A left click that hits
 * Level5Collider within 20 units loads the FreeMode scene.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

[Serializable]
public class MenuLevelLockX : MonoBehaviour
{
    public virtual void Update()
    {
        // Any other value of levelReached4 leaves the collider as it is.
        if (levelReached4 == 4) level5Collider.active = true;
        else if (levelReached4 == 0) level5Collider.active = false;
        if (Input.GetMouseButtonDown(0))
        {
            var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            var hit = default(RaycastHit);
            if (Physics.Raycast(ray, out hit, 20))
                if (hit.collider.name == "Level5Collider") Application.LoadLevel("FreeMode");
        }
    }

    public virtual void Main()
    {
        levelReached1 = PlayerPrefs.GetInt("SavedLevel1");
        levelReached2 = PlayerPrefs.GetInt("SavedLevel2");
        levelReached3 = PlayerPrefs.GetInt("SavedLevel3");
        levelReached4 = PlayerPrefs.GetInt("SavedLevel4");
    }

    public GameObject level5Collider;
    public int levelReached1;
    public int levelReached2;
    public int levelReached3;
    public int levelReached4;
}
