using UnityEngine;

public class GateAnimPlay : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
	
		// Resets the static flag, which would carry over from an earlier scene.
		GateTrigger.Play = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(GateTrigger.Play == true)
		{
			gameObject.GetComponent<Animation> ().Play ();
		}
	}
}
