using UnityEngine;

public class ResetNextOnStart : MonoBehaviour {

	// Use this for initialization
	void Start () {
		PlayerPrefs.SetInt ("Next",0);

    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
