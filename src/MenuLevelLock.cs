/*
 * Gates the level-select menu on saved progress. Main reads the four SavedLevel values into
 * fields, and each frame Update switches the level colliders on or off from them. A left click
 * casts a ray from the main camera, and the name of the collider it hits picks the scene to load,
 * so a deactivated collider can't be clicked.
 */
using System;
using System.Runtime.CompilerServices;
using UnityEngine;

[Serializable]
public class MenuLevelLock : MonoBehaviour
{
    public virtual void Update()
    {
        // If SavedLevel1 holds any value other than 0 or 1, both colliders keep whatever state
        // they already have.
        if (levelReached1 == 1)
        {
            level1Collider.active = true;
            level2Collider.active = true;
        }
        else if (levelReached1 == 0)
        {
            level1Collider.active = true;
            level2Collider.active = false;
        }

        // Each later collider follows the value that the level before it saves: 2 or 3 enables it,
        // 0 disables it, and any other value leaves it unchanged.
        if (levelReached2 == 2) level3Collider.active = true;
        else if (levelReached2 == 0) level3Collider.active = false;
        if (levelReached3 == 3) level4Collider.active = true;
        else if (levelReached3 == 0) level4Collider.active = false;

        if (Input.GetMouseButtonDown(0))
        {
            var ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            var hit = default(RaycastHit);
            // Hits beyond 20 units are ignored.
            if (Physics.Raycast(ray, out hit, 20))
            {
                if (hit.collider.name == "Level1Collider") Application.LoadLevel("level1");
                if (hit.collider.name == "Level2Collider") Application.LoadLevel("level2");
                if (hit.collider.name == "Level3Collider") Application.LoadLevel("level3");
                if (hit.collider.name == "Level4Collider") Application.LoadLevel("level4");
            }
        }
    }

    public virtual void Main()
    {
        // GetInt returns 0 for a missing key, so on a fresh save only level 1 is open.
        levelReached1 = PlayerPrefs.GetInt("SavedLevel1");
        levelReached2 = PlayerPrefs.GetInt("SavedLevel2");
        levelReached3 = PlayerPrefs.GetInt("SavedLevel3");
        levelReached4 = PlayerPrefs.GetInt("SavedLevel4");
    }

    public GameObject level1Collider;
    public GameObject level2Collider;
    public GameObject level3Collider;
    public GameObject level4Collider;
    public int levelReached1;
    public int levelReached2;
    public int levelReached3;
    public int levelReached4;
}
