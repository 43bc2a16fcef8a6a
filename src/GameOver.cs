/*
 * Draws an IMGUI game-over screen laid out for 1280x800 and scaled to the real screen. The Main
 * Menu button loads the menu scene. The Restart button reads PlayerPrefs "Level" and reloads the
 * matching scene, using the same mapping as Levels.
 */
using UnityEngine;

public class GameOver : MonoBehaviour
{
	public Rect GameOverPanel;
	public GUIStyle GameOverPanelS;

	public Rect Background;
	public GUIStyle BackgroundS;

	public Rect RestartR;
	public GUIStyle RestartS;

	public Rect MainMenuR;
	public GUIStyle MainMenuS;

	float native_width = 1280;
	float native_height = 800;


	void Start ()
	{
	
	}
	
	void Update ()
	{
	
	}

	void OnGUI()
	{
		// Screen.width is an int, but dividing it by a float gives float scale factors; for
		// example, 1920x1080 gives rx 1.5 and ry 1.35.
		float rx = Screen.width / native_width;
		float ry = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, new Vector3 (rx, ry, 1));

		GUI.Box (Background, string.Empty, BackgroundS);
		GUI.Box (GameOverPanel, string.Empty, GameOverPanelS);

		if (GUI.Button (MainMenuR,string.Empty,MainMenuS))
		{
			Application.LoadLevel ("MainMenu");
		}

		if (GUI.Button (RestartR,string.Empty,RestartS))
		{
			// A "Level" value outside 1 to 10, including the default 0 when the key is unset,
			// matches no branch, so Restart does nothing.
			if(PlayerPrefs.GetInt("Level") == 1)
			{
				Application.LoadLevel ("fenridex3");
				// Sets time scale back to 1 in case the game was frozen when this screen appeared.
				Time.timeScale = 1;
			}

			if(PlayerPrefs.GetInt("Level") == 2)
			{
				Application.LoadLevel ("fenridex4");
				Time.timeScale = 1;
			}

			if(PlayerPrefs.GetInt("Level") == 3)
			{
				Application.LoadLevel ("fenridex6");
				Time.timeScale = 1;
			}
			if(PlayerPrefs.GetInt("Level") == 4)
			{
				Application.LoadLevel ("fenridex7");
				Time.timeScale = 1;
			}
			if(PlayerPrefs.GetInt("Level") == 5)
			{
				Application.LoadLevel ("fenridex8");
				Time.timeScale = 1;
			}
			if(PlayerPrefs.GetInt("Level") == 6)
			{
				Application.LoadLevel ("fenridex9");
				Time.timeScale = 1;
			}
			if(PlayerPrefs.GetInt("Level") == 7)
			{
				Application.LoadLevel ("fenridex10");
				Time.timeScale = 1;
			}
			if(PlayerPrefs.GetInt("Level") == 8)
			{
				Application.LoadLevel ("fenridex11");
				Time.timeScale = 1;
			}
			if(PlayerPrefs.GetInt("Level") == 9)
			{
				Application.LoadLevel ("fenridex12");
				Time.timeScale = 1;
			}
			if(PlayerPrefs.GetInt("Level") == 10)
			{
				Application.LoadLevel ("fenridex13");
				Time.timeScale = 1;
			}
		}
	}
}
