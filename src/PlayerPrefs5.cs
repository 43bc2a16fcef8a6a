using UnityEngine;

/// <summary>
/// Marks the scene as level 5.
/// </summary>
public class PlayerPrefs5 : MonoBehaviour {

    // Use this for initialization
    void Start()
    {
        PlayerPrefs.SetInt("Level", 5);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
