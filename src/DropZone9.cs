using UnityEngine;

public class DropZone9: MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "tractor")
		{
			GameObject.Find ("Truck").GetComponent<Rigidbody> ().isKinematic = true; 
			// Setting Level9 to 1 unlocks the tenth button in the Levels menu.
			PlayerPrefs.SetInt ("Level9",1);
			Application.LoadLevel ("LevelComplete");
			Destroy (gameObject);

		}


	}
}
