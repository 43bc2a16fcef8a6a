/*
 * Runs the in-level HUD and reacts to flags that other scripts set. Start resets the shared static
 * flags Parking.LevelDone and Luggage.Over, hides the panels, restores time scale and volume, and
 * initializes the ad providers through AdsManager. Each frame, Update reapplies the camera preset,
 * steering mode and gear buttons from three counters that the button handlers only increment and
 * that Update wraps back to zero. It also polls Luggage.Over and Parking.LevelDone to show the
 * game-over or level-complete panel, freeze time and mute audio, showing one ad per event.
 */
using UnityEngine;
using UnityEngine.UI;

public class GUIManager : MonoBehaviour
{
	public GameObject PausePanel;
	public GameObject GameOverPanel;
	public GameObject Rcccanvas;
	public GameObject LevelComplete;
	public GameObject Loading;

	/// <summary>
	/// Makes the game-over branch in Update freeze the game and show its panel only once; the
	/// level-complete branch clears it as well.
	/// </summary>
	bool Once;
	bool ShowGameOverAd = false;
	bool ShowLevelCompleteAd = false;
	bool ShowPauseAd = false;
	/// <summary>
	/// Gear mode: 0 shows the Race button, 1 shows the Reverse button.
	/// </summary>
	int gearchangecounter = 0;

	public GameObject Race;
	public GameObject Reverse;

	/// <summary>
	/// Steering mode: 0 is the steering wheel, 1 turns off both wheel and accelerometer, 2 is the
	/// accelerometer.
	/// </summary>
	int SettingsCounter = 0;

	public GameObject Tractor;


	bool isPaused;

	public Sprite InitialTexture;
	public Sprite ReverseTexture;
	public GameObject GearChangeButton;



	public Terrain myterrain;

	public GameObject Mycam;



	int CameraCounter = 0;




	void Start ()
	{	
		gearchangecounter = 0;
		SettingsCounter = 0;
		ShowGameOverAd = true;
		ShowPauseAd = true;
		Parking.LevelDone = false;
		PausePanel.SetActive (false);
		GameOverPanel.SetActive (false);
		LevelComplete.SetActive (false);
		Rcccanvas.SetActive (true);
		// Resets time scale to 1 in case the previous scene left it at 0 after a pause or game
		// over.
		Time.timeScale = 1f;//timer
		AudioListener.volume = 1;//soundon

		Once = true;
		AdsManager.Instance.InitUnityadd("YOUR_UNITY_ADS_GAME_ID");//unity add
		AdsManager.Instance.InitHeyzappadd("YOUR_HEYZAP_PUBLISHER_ID");
		ShowLevelCompleteAd = true;
		ShowPauseAd = true;
		isPaused = false;
		Luggage.Over = false;
		Parking.LevelDone = false;
		Loading.SetActive (false);



		}



	void Update ()
	{
		myterrain.GetComponent<TerrainCollider> ().enabled = true; 
		print (SettingsCounter);
		print (isPaused);

		// When CameraPlus raises the counter to 2, the else branch still runs for that frame, and
		// the far preset returns on the next frame after the wrap below.
		if (CameraCounter == 0) {

			Mycam.GetComponent <RCCCarCamera> ().height = 8f;
			Mycam.GetComponent <RCCCarCamera> ().distance = 20f;
			Mycam.GetComponent <RCCCarCamera> ().heightOffset = 0f;

		} else {
			
			Mycam.GetComponent <RCCCarCamera> ().height = 9f;
			Mycam.GetComponent <RCCCarCamera> ().distance = 10f;
			Mycam.GetComponent <RCCCarCamera> ().heightOffset = 4f;


		}

		if (CameraCounter > 1) {
			
			CameraCounter = 0;

		}

		//steering settings

		if (SettingsCounter == 0) { 

			// In mode 0 the wheel is switched back on every frame unless paused, so Pause has to
			// set isPaused for the wheel to stay off; modes 1 and 2 ignore the pause flag.
			if (!isPaused) {
				
				
				Tractor.GetComponent <RCCCarControllerV2> ().steeringWheelControl = true;
				Tractor.GetComponent <RCCCarControllerV2> ().useAccelerometerForSteer = false;
			}

		} else if (SettingsCounter == 1) {
			
			
			Tractor.GetComponent <RCCCarControllerV2> ().steeringWheelControl = false;
			Tractor.GetComponent <RCCCarControllerV2> ().useAccelerometerForSteer = false;

		} else if (SettingsCounter == 2) {
			
			
			
			Tractor.GetComponent <RCCCarControllerV2> ().steeringWheelControl = false;
			Tractor.GetComponent <RCCCarControllerV2> ().useAccelerometerForSteer = true;



		}

		// A value of 3 matches no branch above, so the settings from mode 2 stay for that frame;
		// mode 0 is applied on the next frame.
		if (SettingsCounter > 2) {

			SettingsCounter = 0;

		}

		//gear change part


		if (gearchangecounter == 0) {

			GearChangeButton.GetComponent<Button>().image.sprite = InitialTexture;
			Reverse.GetComponent<Button>().interactable = false;
			Reverse.GetComponent<Image>().enabled = false;
			Race.GetComponent<Button>().interactable= true;
			Race.GetComponent<Image>().enabled = true;






		} else {
			GearChangeButton.GetComponent<Button>().image.sprite = ReverseTexture;
			Reverse.GetComponent<Button>().interactable = true;
			Reverse.GetComponent<Image>().enabled = true;
			Race.GetComponent<Button>().interactable= false;
			Race.GetComponent<Image>().enabled = false;




		}

		// As with the camera, a value of 2 shows the reverse look for one frame before it wraps to
		// 0.
		if (gearchangecounter > 1) {
			gearchangecounter = 0;
		}
	
		// The steering wheel is turned off every frame while the game is over; the ad is shown
		// only once because Start set ShowGameOverAd.
		if (Luggage.Over) {
			if (ShowGameOverAd) {
				AdsManager.Instance.ShowHeyzappadd();
				ShowGameOverAd = false;
			}
			isPaused = false;
			Tractor.GetComponent <RCCCarControllerV2> ().steeringWheelControl = false;
			print ("i am called in gameover gui manager" +Once);
			if (Once) {
				GameOverPanel.SetActive (true);
				Time.timeScale = 0f;
				Rcccanvas.SetActive (false);
				AudioListener.volume = 0f;
				Once = false;
			}
		}

		// With no once-guard, this branch reapplies the panel, the frozen time and the mute on
		// every frame while LevelDone stays true.
		if (Parking.LevelDone) {
			
			isPaused = false;
			Tractor.GetComponent <RCCCarControllerV2> ().steeringWheelControl = false;

			if (ShowLevelCompleteAd) {
				AdsManager.Instance.ShowUnityAdd ();
				ShowLevelCompleteAd = false;
			}
			LevelComplete.SetActive (true);
			Time.timeScale = 0f;
			Rcccanvas.SetActive (false);
			AudioListener.volume = 0f;
			Once = false;
		}



	}

	public void Pause()
	{
		isPaused = true;
		Tractor.GetComponent <RCCCarControllerV2> ().steeringWheelControl = false;

		// Resume sets ShowPauseAd back to true, so each new pause shows another ad.
		if (ShowPauseAd) {
			
			AdsManager.Instance.ShowUnityAdd ();
			ShowPauseAd = false;
		}
		PlayerPrefs.SetInt ("Next",0);
		AudioListener.volume = 0f;//sound off
		PausePanel.SetActive (true);
		Time.timeScale = 0f;
	}

	public void Resume()
	{
		isPaused = false;
		// Only mode 0 uses the wheel, so other modes leave it off.
		if (SettingsCounter == 0) {
			Tractor.GetComponent <RCCCarControllerV2> ().steeringWheelControl = true;
		}

		ShowPauseAd = true;
		PlayerPrefs.SetInt ("Next",0);
		AudioListener.volume = 1;//soundon
		PausePanel.SetActive (false);
		Time.timeScale = 1f;
	}


	public void Restart()
	{
		// isPaused stays true until PauseEm runs a second later, which keeps Update from
		// re-enabling the wheel meanwhile; time scale is restored first so that scaled delay can
		// pass.
		isPaused = true;
		Invoke ("PauseEm",1f);
		Time.timeScale = 1f;
		Luggage.Over = false;
		PlayerPrefs.SetInt ("Next",0);
		Application.LoadLevel ("Truck");
	}


	public void MainMenu()
	{
		PlayerPrefs.SetInt ("Next",0);
		Loading.SetActive (true);
		Application.LoadLevel ("MainMenu");
	}

	public void Next()
	{
		// Leaves "Next" at 1; the other handlers here write 0.
		PlayerPrefs.SetInt ("Next",1);
		Application.LoadLevel ("MainMenu");
	}
	public void GearChange()
	{
		gearchangecounter = gearchangecounter + 1;
	}
	public void Settings()
	{
		SettingsCounter = SettingsCounter + 1;

	}


	void PauseEm(){
	
		isPaused = false;
	}

	public void CameraPlus()
	{
		CameraCounter = CameraCounter + 1; //for camera changes
	}


	public void RealTractoParking()//link
	{
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
	}

	public void AsianTruck()
	{
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
	}








}
