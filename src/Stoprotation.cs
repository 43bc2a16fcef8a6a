using UnityEngine;

public class Stoprotation : MonoBehaviour {
    public GameObject Truck;
	// Use this for initialization
	void Start () {
        
	}

	// Update is called once per frame
	void Update () {
        // Freezes this body once the truck's speed is zero or below; nothing here unfreezes it.
        if (Truck.GetComponent<RCCCarControllerV2>().speed <= 0)
        {
            Debug.Log("here");
            gameObject.GetComponent<Rigidbody>().isKinematic = true;
        }
	}
}
