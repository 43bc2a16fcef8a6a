using UnityEngine;

/// <summary>
/// Marks the scene as level 9.
/// </summary>
public class PlayerPrefs9 : MonoBehaviour {
    
    // Use this for initialization
    void Start()
    {
        PlayerPrefs.SetInt("Level", 9);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
