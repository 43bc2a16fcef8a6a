/*
 * Sets up the scene for the stored Level. Start deactivates the first ten Levels entries. Each
 * frame, Update activates the entry for the current level, and on the first matching frame it
 * moves and turns Truck to that level's Placements entry. Both arrays are indexed by level minus
 * one, so level 1 uses index 0 and level 10 uses index 9. Each array needs at least ten entries,
 * or the loop or the lookups throw.
 */
using UnityEngine;

public class TruckPlacements : MonoBehaviour {
    /// <summary>
    /// Each entry is one level's scene content, stored at index level minus one.
    /// </summary>
    public GameObject[] Levels;
    /// <summary>
    /// Spawn markers whose position and rotation are copied onto Truck, using the same indexing as
    /// Levels.
    /// </summary>
    public GameObject[] Placements;
    public GameObject Truck;
    /// <summary>
    /// Shared by all ten branches. Whichever branch runs first places the truck and clears it, so
    /// the truck is placed once per scene.
    /// </summary>
    bool once;
    // Use this for initialization
    void Start () {
        once = true;
        // Hides exactly indices 0–9. Any extra entries keep their editor state.
        for (int i=0; i<10; i++)
        {
            Levels[i].SetActive(false);
        }
    }
	
	// Update is called once per frame
	void Update () {
       // SetActive(true) runs every frame, so the level object is re-enabled even if something
       // else disables it.
       if(PlayerPrefs.GetInt("Level") == 1)
        {
            Levels[0].SetActive(true);
            // Without this guard the truck would snap back to the marker every frame and could
            // never drive away.
            if (once)
            {
                Truck.transform.position = Placements[0].transform.position;
                Truck.transform.rotation = Placements[0].transform.rotation;
                // If Level changes mid-scene, the new level's object is also activated, but the
                // truck is not moved again and the old object stays active.
                once = false;
            }
        }
       if (PlayerPrefs.GetInt("Level") == 2)
        {
            Levels[1].SetActive(true);
            if (once)
            {
                Truck.transform.position = Placements[1].transform.position;
                Truck.transform.rotation = Placements[1].transform.rotation;
                once = false;
            }
        }
       if (PlayerPrefs.GetInt("Level") == 3)
        {
            Levels[2].SetActive(true);
            if (once)
            {
                Truck.transform.position = Placements[2].transform.position;
                Truck.transform.rotation = Placements[2].transform.rotation;
                once = false;
            }
        }
       if (PlayerPrefs.GetInt("Level") == 4)
        {
            Levels[3].SetActive(true);
            if (once)
            {
                Truck.transform.position = Placements[3].transform.position;
                Truck.transform.rotation = Placements[3].transform.rotation;
                once = false;
            }
        }
        if (PlayerPrefs.GetInt("Level") == 5)
        {
            Levels[4].SetActive(true);
            if (once)
            {
                Truck.transform.position = Placements[4].transform.position;
                Truck.transform.rotation = Placements[4].transform.rotation;
                once = false;
            }
        }
        if (PlayerPrefs.GetInt("Level") == 6)
        {
            Levels[5].SetActive(true);
            if (once)
            {
                Truck.transform.position = Placements[5].transform.position;
                Truck.transform.rotation = Placements[5].transform.rotation;
                once = false;
            }
        }
        if (PlayerPrefs.GetInt("Level") == 7)
        {
            Levels[6].SetActive(true);
            if (once)
            {
                Truck.transform.position = Placements[6].transform.position;
                Truck.transform.rotation = Placements[6].transform.rotation;
                once = false;
            }
        }

        if (PlayerPrefs.GetInt("Level") == 8)
        {
            Levels[7].SetActive(true);
            if (once)
            {
                Truck.transform.position = Placements[7].transform.position;
                Truck.transform.rotation = Placements[7].transform.rotation;
                once = false;
            }
        }

        if (PlayerPrefs.GetInt("Level") == 9)
        {
            Levels[8].SetActive(true);
            if (once)
            {
                Truck.transform.position = Placements[8].transform.position;
                Truck.transform.rotation = Placements[8].transform.rotation;
                once = false;
            }
        }
        // A Level outside 1–10, including 0 when the key is missing, activates nothing and leaves
        // Truck where the scene put it.
        if (PlayerPrefs.GetInt("Level") == 10)
        {
            Levels[9].SetActive(true);
            if (once)
            {
                Truck.transform.position = Placements[9].transform.position;
                Truck.transform.rotation = Placements[9].transform.rotation;
                once = false;
            }
        }
    }
}
