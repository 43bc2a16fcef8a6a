using UnityEngine;

/// <summary>
/// Marks the scene as level 3.
/// </summary>
public class PlayerPrefs3 : MonoBehaviour {

    // Use this for initialization
    void Start()
    {
        PlayerPrefs.SetInt("Level", 3);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
