/*
 * Settings screen for music volume and one of three control modes. The volume is kept in the saved
 * float MusicVol and the mode in the saved int Controls (0 buttons, 1 steering, 2 tilt). Each
 * select method saves its value and shows only the matching tick.
 */
using UnityEngine;

public class SettingScript : MonoBehaviour {

    public GameObject ButtonsTick, SteeringTick, TiltTick;
    public UnityEngine.UI.Slider MusicSlider;
    AudioSource MusicSource;
    /// <summary>
    /// Every frame the slider and the music source are reset to the saved volume, so MusicSchange
    /// must save the slider's value for a drag to stick.
    /// </summary>
    private void Update()
    {
        MusicSlider.value = PlayerPrefs.GetFloat("MusicVol");
        MusicSource.volume = PlayerPrefs.GetFloat("MusicVol");
    }
    public void MusicSchange()
    {
        PlayerPrefs.SetFloat("MusicVol", MusicSlider.value);
        MusicSource.volume = PlayerPrefs.GetFloat("MusicVol");
    }
    // Use this for initialization
    void Start () {
        // Needs a scene object named exactly "MainmenuSound" with an AudioSource. Otherwise Start
        // throws and Update hits a null MusicSource.
        MusicSource = GameObject.Find("MainmenuSound").GetComponent<AudioSource>();
        // An unset key reads as 0 and shows the buttons tick. A value outside 0 to 2 leaves all
        // ticks as they were placed in the scene.
        int controls = PlayerPrefs.GetInt("Controls");
        if (controls == 1)
        {
            print("Control 2");
            ButtonsTick.SetActive(false);
            SteeringTick.SetActive(true);
            TiltTick.SetActive(false);
        }
        else if (controls == 0)
        {
            print("Control 1");
            TiltTick.SetActive(false);
            ButtonsTick.SetActive(true);
            SteeringTick.SetActive(false);
        }
        else if (controls == 2)
        {
            print("Control 3");
            ButtonsTick.SetActive(false);
            SteeringTick.SetActive(false);
            TiltTick.SetActive(true);
        }
        
	}
    public void SelectTilt()
    {
        PlayerPrefs.SetInt("Controls", 2);
        ButtonsTick.SetActive(false);
        SteeringTick.SetActive(false);
        TiltTick.SetActive(true);
    }
    public void SelectSteering()
    {
        PlayerPrefs.SetInt("Controls", 1);
        ButtonsTick.SetActive(false);
        TiltTick.SetActive(false);
        SteeringTick.SetActive(true);
    }
    public void ButtonOption()
    {
        PlayerPrefs.SetInt("Controls", 0);
        ButtonsTick.SetActive(true);
        TiltTick.SetActive(false);
        SteeringTick.SetActive(false);
    }
}
