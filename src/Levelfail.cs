/*
 * Sets static comp to true on a collision with a tractor-tagged object.
 */
using UnityEngine;

public class Levelfail : MonoBehaviour
{
	public static bool comp = false;
	// Use this for initialization
	void Start () 
	{

	}

	void OnCollisionEnter(Collision other)
	{
		if(other.gameObject.tag == "tractor")
		{
			comp = true;
		}
	}

}
