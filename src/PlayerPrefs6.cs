using UnityEngine;

/// <summary>
/// Marks the scene as level 6.
/// </summary>
public class PlayerPrefs6 : MonoBehaviour {

    // Use this for initialization
    void Start()
    {
        PlayerPrefs.SetInt("Level", 6);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
