/*
 * Draws the level-select screen with IMGUI, laid out for 1280x800 and scaled to the real screen.
 * Level 1 is always playable. Each later level N+1 gets a button only when PlayerPrefs "LevelN"
 * equals 1, a flag the drop-zone scripts write when a tractor reaches them; otherwise a lock box
 * is drawn in its place. Scene names don't follow level numbers, so for example level 3 opens
 * fenridex6.
 */
using UnityEngine;

public class Levels : MonoBehaviour 
{
	public Rect Lev1;
	public GUIStyle Lev1S;

	public Rect Lev2;
	public GUIStyle Lev2S;


	public Rect BackR;
	public GUIStyle BackS;

	public Rect BackBR;
	public GUIStyle BackBS;

	public Rect Lev3;
	public GUIStyle Lev3S;

	public Rect Lev4;
	public GUIStyle Lev4S;

	public Rect Lev5;
	public GUIStyle Lev5S;

	public Rect Lev6;
	public GUIStyle Lev6S;

	public Rect Lev7;
	public GUIStyle Lev7S;

	public Rect Lev8;
	public GUIStyle Lev8S;

	public Rect Lev9;
	public GUIStyle Lev9S;
	
	public Rect Lev10;
	public GUIStyle Lev10S;

	public Rect Lock2;
	public GUIStyle Lock2S;

	public Rect Lock3;
	public GUIStyle Lock3S;

	public Rect Lock4;
	public GUIStyle Lock4S;

	public Rect Lock5;
	public GUIStyle Lock5S;

	public Rect Lock6;
	public GUIStyle Lock6S;

	public Rect Lock7;
	public GUIStyle Lock7S;

	public Rect Lock8;
	public GUIStyle Lock8S;

	public Rect Lock9;
	public GUIStyle Lock9S;
	
	public Rect Lock10;
	public GUIStyle Lock10S;





	/// <summary>
	/// Reference resolution that every Rect in this class is authored against.
	/// </summary>
	float native_width = 1280;
	float native_height = 800;


	void Start ()
	{
	}

	// Update is called once per frame
	void Update () 
	{

	}



	void OnGUI()
	{
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		// Scales all later GUI calls, so the Rects can stay in 1280x800 coordinates on any screen.
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (rx, ry, 1));

		GUI.Box (BackR, string.Empty, BackS);

		if (GUI.Button (BackBR,string.Empty,BackBS))
		{
			Application.LoadLevel ("MainMenu");
		}


		if (GUI.Button (Lev1,string.Empty,Lev1S))
		{
			Application.LoadLevel ("fenridex3");
			// Sets time scale back to 1 in case an earlier pause or game over left it frozen.
			Time.timeScale = 1;
		}



		// GetInt returns 0 for a missing key, so on a fresh install only level 1 is unlocked.
		if (PlayerPrefs.GetInt ("Level1") == 1) 
		{
			if (GUI.Button (Lev2, string.Empty, Lev2S)) 
			{
				Application.LoadLevel ("fenridex4");
				Time.timeScale = 1;
			}
		} 
		else 
		{
			GUI.Box (Lock2,string.Empty,Lock2S);
		}




		if (PlayerPrefs.GetInt ("Level2") == 1) 
		{
			if (GUI.Button (Lev3, string.Empty, Lev3S)) 
			{
				Application.LoadLevel ("fenridex6");
				Time.timeScale = 1;
			}
		} 
		else 
		{
			GUI.Box (Lock3,string.Empty,Lock3S);
		}




		if (PlayerPrefs.GetInt ("Level3") == 1) 
		{
			if (GUI.Button (Lev4, string.Empty, Lev4S)) 
			{
				Application.LoadLevel ("fenridex7");
				Time.timeScale = 1;
			}
		} 
		else 
		{
			GUI.Box (Lock4,string.Empty,Lock4S);
		}



		if (PlayerPrefs.GetInt ("Level4") == 1) 
		{
			if (GUI.Button (Lev5, string.Empty, Lev5S)) 
			{
				Application.LoadLevel ("fenridex8");
				Time.timeScale = 1;
			}
		} 
		else 
		{
			GUI.Box (Lock5,string.Empty,Lock5S);
		}




		if (PlayerPrefs.GetInt ("Level5") == 1) 
		{
			if (GUI.Button (Lev6, string.Empty, Lev6S)) 
			{
				Application.LoadLevel ("fenridex9");
				Time.timeScale = 1;
			}
		} 
		else 
		{
			GUI.Box (Lock6,string.Empty,Lock6S);
		}



		if (PlayerPrefs.GetInt ("Level6") == 1) 
		{
			if (GUI.Button (Lev7, string.Empty, Lev7S)) 
			{
				Application.LoadLevel ("fenridex10");
				Time.timeScale = 1;
			}
		} 
		else 
		{
			GUI.Box (Lock7,string.Empty,Lock7S);
		}




		if (PlayerPrefs.GetInt ("Level7") == 1) 
		{
			if (GUI.Button (Lev8, string.Empty, Lev8S)) 
			{
				Application.LoadLevel ("fenridex11");
				Time.timeScale = 1;
			}
		} 
		else 
		{
			GUI.Box (Lock8,string.Empty,Lock8S);
		}




		if (PlayerPrefs.GetInt ("Level8") == 1) 
		{
			if (GUI.Button (Lev9, string.Empty, Lev9S)) 
			{
				Application.LoadLevel ("fenridex12");
				Time.timeScale = 1;
			}
		} 
		else 
		{
			GUI.Box (Lock9,string.Empty,Lock9S);
		}



		// Level 9's completion flag unlocks level 10, the last button.
		if (PlayerPrefs.GetInt ("Level9") == 1) 
		{
			if (GUI.Button (Lev10, string.Empty, Lev10S)) 
			{
				Application.LoadLevel ("fenridex13");
				Time.timeScale = 1;
			}
		} 
		else 
		{
			GUI.Box (Lock10,string.Empty,Lock10S);
		}
	}
}
