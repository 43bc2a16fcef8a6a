/*
 * Intro countdown from 5 unscaled seconds: it starts the ads once, shows a single interstitial
 * once fewer than 3 seconds remain (about 2 s in), then loads MainMenu at zero.
 */
using UnityEngine;

public class Startappsc : MonoBehaviour
{


    private bool Once;
    private float Timer;
    // Use this for initialization
    void Start()
    {
        Timer = 5;
        Once = true;
        AdsManager.Instance.InitAdmob("ca-app-pub-0000000000000000/0000000001", "ca-app-pub-0000000000000000/0000000002");
    }

    // Update is called once per frame
    void Update()
    {
        // Unscaled time keeps the countdown running even if Time.timeScale is 0.
        Timer -= Time.unscaledDeltaTime;
        if (Once && Timer < 3)
        {
            AdsManager.Instance.ShowInterstitial();
            Once = false;
        }
        if (Timer <= 0)
        {
            Application.LoadLevel("MainMenu");
        }
    }
}
