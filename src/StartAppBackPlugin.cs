using UnityEngine;

/// <summary>
/// Routes the Android back key through StartApp before quitting.
/// </summary>
public class StartAppBackPlugin : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        // Preloads an ad so onBackPressed has one to show.
        StartApp.StartAppWrapper.loadAd();
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            // A false return means StartApp showed no back ad, so the app quits. A true return
            // keeps the app running.
            if (!StartApp.StartAppWrapper.onBackPressed(gameObject.name))
                exit();
        }
    }

    void exit()
    {
        Application.Quit();
    }
}
