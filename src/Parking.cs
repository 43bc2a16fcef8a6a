/*
 * Marks a level as finished when an object tagged tractor enters this trigger. It sets the static
 * LevelDone flag, which Start resets for each new scene, and it unlocks the next level's key,
 * which the menu reads to open that level's button.
 */
using UnityEngine;

public class Parking : MonoBehaviour {
    public static bool LevelDone;

	// Use this for initialization
	void Start () {
        LevelDone = false;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "tractor")
        {
            LevelDone = true;
            // Only one block can match, because none of them changes Level; for example, Level 3
            // sets Level4 to 1. Level 10, or any other value, unlocks nothing, but LevelDone is
            // still set.
            if (PlayerPrefs.GetInt("Level") == 1)
            {
                PlayerPrefs.SetInt("Level2", 1);
            }
            if (PlayerPrefs.GetInt("Level") == 2)
            {
                PlayerPrefs.SetInt("Level3", 1);
            }
            if (PlayerPrefs.GetInt("Level") == 3)
            {
                PlayerPrefs.SetInt("Level4", 1);
            }
            if (PlayerPrefs.GetInt("Level") == 4)
            {
                PlayerPrefs.SetInt("Level5", 1);
            }
            if (PlayerPrefs.GetInt("Level") == 5)
            {
                PlayerPrefs.SetInt("Level6", 1);
            }
            if (PlayerPrefs.GetInt("Level") == 6)
            {
                PlayerPrefs.SetInt("Level7", 1);
            }
            if (PlayerPrefs.GetInt("Level") == 7)
            {
                PlayerPrefs.SetInt("Level8", 1);
            }
            if (PlayerPrefs.GetInt("Level") == 8)
            {
                PlayerPrefs.SetInt("Level9", 1);
            }
            if (PlayerPrefs.GetInt("Level") == 9)
            {
                PlayerPrefs.SetInt("Level10", 1);
            }
          
        }
    }



}
