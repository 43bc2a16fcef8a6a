using UnityEngine;

/// <summary>
/// Marks the scene as level 1.
/// </summary>
public class PlayerPrefs1 : MonoBehaviour {

	// Use this for initialization
	void Awake () {
        // This runs in Awake, so it is written before any Start in the scene reads "Level".
        PlayerPrefs.SetInt("Level", 1);
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
