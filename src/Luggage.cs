/*
 * Sets static Over when hitting a "gameover"-tagged object; GUIManager polls it.
 */
using UnityEngine;

public class Luggage : MonoBehaviour
{
	public static bool Over;
	void Start ()
	{
		Over = false;
	}
	
	void Update ()
	{
	}


	void OnCollisionEnter(Collision Col)
	{
		if(Col.gameObject.tag == "gameover")
		{
			print ("i ma called in gameoiver");
			Over = true;
		}
	}
}
