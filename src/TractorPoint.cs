using UnityEngine;

public class TractorPoint : MonoBehaviour {
    public GameObject Tractor;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
        // Tracks the tractor's x, z and rotation at a fixed height of 60.
        transform.position = new Vector3(Tractor.transform.position.x, 60f,Tractor.transform.position.z);
        transform.rotation = Tractor.transform.rotation;
	}
}
