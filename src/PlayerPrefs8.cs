using UnityEngine;

/// <summary>
/// Marks the scene as level 8.
/// </summary>
public class PlayerPrefs8 : MonoBehaviour {
    
    // Use this for initialization
    void Start()
    {
        PlayerPrefs.SetInt("Level", 8);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
