using UnityEngine;

/// <summary>
/// Marks the scene as level 7.
/// </summary>
public class PlayerPrefs7 : MonoBehaviour {

    // Use this for initialization
    void Start()
    {
        PlayerPrefs.SetInt("Level", 7);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
