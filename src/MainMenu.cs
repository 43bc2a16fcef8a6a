/*
 * Draws the main menu with IMGUI, scaled from a 1280x800 layout. Besides Play, Exit and two store
 * links, a Settings button reveals a panel whose two buttons store a steering choice and go
 * straight to level select.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour 
{
	public Rect Play;
	public GUIStyle PlayS;

	public Rect Panel;
	public GUIStyle PanelS;

	public Rect SettingsPanel;
	public GUIStyle SettingsR;

	public Rect More;
	public GUIStyle MoreS;

	public Rect RateUS;
	public GUIStyle RateUSS;

	public Rect Settings;
	public GUIStyle SettingsS;

	public Rect Exit;
	public GUIStyle ExitS;

	public Rect Steering;
	public GUIStyle SteeringS;

	public Rect touche;
	public GUIStyle toucheS;

	public Rect BackR;
	public GUIStyle BackS;

	/// <summary>
	/// Only ever set to true, so once opened, the settings panel stays visible until the scene
	/// reloads.
	/// </summary>
	bool showSettings;

	float native_width = 1280;
	float native_height = 800;


	void Start ()
	{
		showSettings = false;
		// Clears the "Next" flag that GUIManager.Next sets.
		PlayerPrefs.SetInt ("Next",0);
	}

	// Update is called once per frame
	void Update () 
	{
		
	}





	void OnGUI()
	{
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (rx, ry, 1));

		GUI.Box (BackR, string.Empty, BackS);
		GUI.Box (Panel, string.Empty, PanelS);

		if (showSettings) {
			
			GUI.Box (SettingsPanel, string.Empty, SettingsR);

			if (GUI.Button (Steering, string.Empty, SteeringS)) {

				// Stores 1 or 2 under "Steering"; this file only writes the value and never reads
				// it.
				PlayerPrefs.SetInt ("Steering", 1);
				Application.LoadLevel ("Levels");
			}

			if (GUI.Button (touche, string.Empty, toucheS)) {

				PlayerPrefs.SetInt ("Steering", 2);
				Application.LoadLevel ("Levels");
			}

		}

		// The panel is drawn before this button, so it first appears on the next OnGUI pass after
		// the click.
		if (GUI.Button (Settings, string.Empty, SettingsS)) {


			showSettings = true;
		}


		if (GUI.Button (Play,string.Empty,PlayS))
		{

			Application.LoadLevel ("Levels");
		}

		if (GUI.Button (More,string.Empty,MoreS))
		{
			Application.OpenURL ("https://play.google.com/store/apps/developer?id=ZenvaTro&hl=en");
		}

		if (GUI.Button (RateUS,string.Empty,RateUSS))
		{
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.struct.tractor.drive.simulator.farminggame");
		}

		if (GUI.Button (Exit,string.Empty,ExitS))
		{
			Application.Quit();
		}

	}
}
