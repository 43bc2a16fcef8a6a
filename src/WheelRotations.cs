using UnityEngine;

public class WheelRotations : MonoBehaviour {
    public GameObject tyre;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Copies the tyre's world rotation each frame so this object turns with it.
        transform.rotation = tyre.transform.rotation;
	}
}
