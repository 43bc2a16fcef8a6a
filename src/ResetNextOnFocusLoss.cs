using UnityEngine;

public class ResetNextOnFocusLoss : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Focus lost sets the Next key to 0; focus regained only logs.
    /// </summary>
    void OnApplicationFocus(bool hasFocus)
    {
        if (hasFocus)
                print("something"); // Use this code to do something when game is resumed
        else
           PlayerPrefs.SetInt("Next",0); // Use this code to do something when game is paused
    }
}
