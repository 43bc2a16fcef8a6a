using UnityEngine;

/// <summary>
/// Marks the scene as level 4.
/// </summary>
public class PlayerPrefs4 : MonoBehaviour {
    
    // Use this for initialization
    void Start()
    {
        PlayerPrefs.SetInt("Level", 4);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
