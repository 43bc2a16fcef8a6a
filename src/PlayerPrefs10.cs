using UnityEngine;

/// <summary>
/// Marks the scene as level 10.
/// </summary>
public class PlayerPrefs10 : MonoBehaviour {
    // Use this for initialization
    void Start()
    {
        PlayerPrefs.SetInt("Level", 10);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
