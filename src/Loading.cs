using UnityEngine;

public class Loading : MonoBehaviour 
{
	public Rect LoadingR;
	public GUIStyle LoadingS;

	public Rect LoadingBackR;
	public GUIStyle LoadingBackS;
	float native_width = 1280;
	float native_height = 800;

	public float timer = 8f;

	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Counts scaled time from 8 by default; once it is below zero, LoadLevel is called every
		// frame until the scene changes.
		timer = timer - Time.deltaTime;
		if (timer < 0)
			Application.LoadLevel ("MainMenu");
	}
}
