/*
 * Shows earned stars for ten levels using a grid of 30 star objects. Start hides them all, and
 * Update turns stars on every frame from the saved keys FS1 to FS10, each holding a count from 1
 * to 3. Update only ever turns stars on, so a lit star stays lit until Start runs again, even if
 * its key goes down.
 */
using UnityEngine;

public class Stars : MonoBehaviour {
    /// <summary>
    /// Three entries per level, in level order: level n owns indices 3(n-1) to 3(n-1)+2. The array
    /// needs at least 30 entries, or Start throws.
    /// </summary>
    public GameObject[] FilledStars;
	// Use this for initialization
	void Start () {
		// The bound is fixed at 30 rather than the array length, so any entries past index 29 keep
		// their scene state.
		for ( int i= 0; i <30;i++)
        {
            FilledStars[i].SetActive(false);
        }
	}
	
	// Update is called once per frame
	void Update () {
        // Each level block reads its key and lights that many of its three stars, starting from
        // the first. For example, FS4 = 2 lights indices 9 and 10 and leaves 11 as Start left it.
        // A value of 0, which is also what an unset key returns, or anything above 3 matches no
        // branch and lights nothing.
        if(PlayerPrefs.GetInt("FS1") == 1)
        {
            FilledStars[0].SetActive(true);
            
        }
        else if(PlayerPrefs.GetInt("FS1") ==2)
        {
            FilledStars[0].SetActive(true);
            FilledStars[1].SetActive(true);
        }
        else if(PlayerPrefs.GetInt("FS1") == 3)
        {
            FilledStars[0].SetActive(true);
            FilledStars[1].SetActive(true);
            FilledStars[2].SetActive(true);
        }
        if (PlayerPrefs.GetInt("FS2") == 1)
        {
            FilledStars[3].SetActive(true);

        }
        else if (PlayerPrefs.GetInt("FS2") == 2)
        {
            FilledStars[3].SetActive(true);
            FilledStars[4].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("FS2") == 3)
        {
            FilledStars[3].SetActive(true);
            FilledStars[4].SetActive(true);
            FilledStars[5].SetActive(true);
        }
        if (PlayerPrefs.GetInt("FS3") == 1)
        {
            FilledStars[6].SetActive(true);

        }
        else if (PlayerPrefs.GetInt("FS3") == 2)
        {
            // Index 7 is set before 6 here, but the frame ends with both active, the same result
            // as the other count-2 branches.
            FilledStars[7].SetActive(true);
            FilledStars[6].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("FS3") == 3)
        {
            FilledStars[6].SetActive(true);
            FilledStars[7].SetActive(true);
            FilledStars[8].SetActive(true);
        }
        if (PlayerPrefs.GetInt("FS4") == 1)
        {
            FilledStars[9].SetActive(true);

        }
        else if (PlayerPrefs.GetInt("FS4") == 2)
        {
            FilledStars[9].SetActive(true);
            FilledStars[10].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("FS4") == 3)
        {
            FilledStars[9].SetActive(true);
            FilledStars[10].SetActive(true);
            FilledStars[11].SetActive(true);
        }
        // Level 5 starts at index 12, which is 3 × (5 − 1).
        if (PlayerPrefs.GetInt("FS5") == 1)
        {
            FilledStars[12].SetActive(true);

        }
        else if (PlayerPrefs.GetInt("FS5") == 2)
        {
            FilledStars[12].SetActive(true);
            FilledStars[13].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("FS5") == 3)
        {
            FilledStars[12].SetActive(true);
            FilledStars[13].SetActive(true);
            FilledStars[14].SetActive(true);
        }
        if (PlayerPrefs.GetInt("FS6") == 1)
        {
            FilledStars[15].SetActive(true);

        }
        else if (PlayerPrefs.GetInt("FS6") == 2)
        {
            FilledStars[15].SetActive(true);
            FilledStars[16].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("FS6") == 3)
        {
            FilledStars[15].SetActive(true);
            FilledStars[16].SetActive(true);
            FilledStars[17].SetActive(true);
        }
        if (PlayerPrefs.GetInt("FS7") == 1)
        {
            FilledStars[18].SetActive(true);

        }
        else if (PlayerPrefs.GetInt("FS7") == 2)
        {
            FilledStars[18].SetActive(true);
            FilledStars[19].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("FS7") == 3)
        {
            FilledStars[18].SetActive(true);
            FilledStars[19].SetActive(true);
            FilledStars[20].SetActive(true);
        }
        if (PlayerPrefs.GetInt("FS8") == 1)
        {
            FilledStars[21].SetActive(true);

        }
        else if (PlayerPrefs.GetInt("FS8") == 2)
        {
            FilledStars[21].SetActive(true);
            FilledStars[22].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("FS8") == 3)
        {
            FilledStars[21].SetActive(true);
            FilledStars[22].SetActive(true);
            FilledStars[23].SetActive(true);
        }
        if (PlayerPrefs.GetInt("FS9") == 1)
        {
            FilledStars[24].SetActive(true);

        }
        else if (PlayerPrefs.GetInt("FS9") == 2)
        {
            FilledStars[24].SetActive(true);
            FilledStars[25].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("FS9") == 3)
        {
            FilledStars[24].SetActive(true);
            FilledStars[25].SetActive(true);
            FilledStars[26].SetActive(true);
        }
        // Level 10 ends the grid: FS10 = 3 lights 27, 28 and 29, the last indices Start hides.
        if (PlayerPrefs.GetInt("FS10") == 1)
        {
            FilledStars[27].SetActive(true);

        }
        else if (PlayerPrefs.GetInt("FS10") == 2)
        {
            FilledStars[27].SetActive(true);
            FilledStars[28].SetActive(true);
        }
        else if (PlayerPrefs.GetInt("FS10") == 3)
        {
            FilledStars[27].SetActive(true);
            FilledStars[28].SetActive(true);
            FilledStars[29].SetActive(true);
        }
    }
}
