using UnityEngine;

public class GateAnimPlay : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
	
		BOxpla.Play = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(BOxpla.Play == true)
		{
			gameObject.GetComponent<Animation> ().Play ();
		}
	}
}
