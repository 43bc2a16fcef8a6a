using UnityEngine;

/// <summary>
/// Marks the scene as level 2.
/// </summary>
public class PlayerPrefs2 : MonoBehaviour {
    // Use this for initialization
    void Start()
    {
        PlayerPrefs.SetInt("Level", 2);
    }

    // Update is called once per frame
    void Update()
    {

    }
}
