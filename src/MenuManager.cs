/*
 * Runs the main menu: a main panel, a level-selection panel and ten level entries. Start locks
 * buttons 2 to 10, and Update then sets each one every frame from the saved keys Level2 to
 * Level10, so the saved data, not the scene, decides which levels are open. Pressing an open level
 * writes its number to the Level key, shows the loading panel with the level's label, and loads
 * build scene 1, which reads that key. The Next key decides which panel Awake opens, and Back and
 * Exit clear it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MenuManager : MonoBehaviour
{
    public GameObject MainPanel;
    public GameObject LevelSelection;
    /// <summary>
    /// Seconds left on a countdown that starts at 5 in Start and only goes down once a level method
    /// has set timerRunning.
    /// </summary>
    private float timer;
    bool timerRunning;
    /// <summary>
    /// True until Back has shown one interstitial; it goes back to true only when a new menu
    /// instance runs Start.
    /// </summary>
    bool ShowStartAppAd;
    public UnityEngine.UI.Button BLevel2, BLevel3, BLevel4, BLevel5, BLevel6, BLevel7, BLevel8, BLevel9, BLevel10;
    public GameObject Loading;
    public UnityEngine.UI.Text Levelstext;
    bool Once;
    /// <summary>
    /// Awake runs before Start, so when Next is 1 the menu opens straight on level selection. An
    /// unset key reads as 0 and leaves the panels as they were placed in the scene.
    /// </summary>
    private void Awake()
    {
        if (PlayerPrefs.GetInt("Next") == 1)
        {
            MainPanel.SetActive(false);
            LevelSelection.SetActive(true);
         
        }
    }
    // Use this for initialization
    void Start()
    {
        Once = true;
        timerRunning = false;
        AdsManager.Instance.InitStartApp();
        ShowStartAppAd = true;
        timer = 5.0f;
        // Puts time back to normal speed in case the previous scene left it paused or slowed. This
        // also keeps Time.deltaTime in the countdown in real seconds.
        Time.timeScale = 1;
        Loading.SetActive(false);
        // All nine start locked, and the first Update unlocks each one whose key is 1. A missing
        // key, or any value other than 1, keeps its button locked.
        BLevel2.interactable = false;
        BLevel3.interactable = false;
        BLevel4.interactable = false;
        BLevel5.interactable = false;
        BLevel6.interactable = false;
        BLevel7.interactable = false;
        BLevel8.interactable = false;
        BLevel9.interactable = false;
        BLevel10.interactable = false;
      
    }

    // Update is called once per frame
    void Update()
    {
        // The countdown only runs after a level button has set timerRunning.
        if (timerRunning)
        {
            timer -= Time.deltaTime;
        }
        if(timer <= 0.0f)
        {
        }
        // Each block below handles one level: key LevelN equal to 1 opens button N, and anything
        // else closes it. For example, Level2 = 1 and Level3 = 0 leave button 2 open and button 3
        // closed.
        if (PlayerPrefs.GetInt("Level2") == 1)
        {
            BLevel2.interactable = true;
        }
        else
        {
            BLevel2.interactable = false;
        }
        if (PlayerPrefs.GetInt("Level3") == 1)
        {
            BLevel3.interactable = true;
        }
        else
        {
            BLevel3.interactable = false;
        }
        if (PlayerPrefs.GetInt("Level4") == 1)
        {
            BLevel4.interactable = true;
        }
        else
        {
            BLevel4.interactable = false;
        }
        if (PlayerPrefs.GetInt("Level5") == 1)
        {
            BLevel5.interactable = true;
        }
        else
        {
            BLevel5.interactable = false;
        }
        if (PlayerPrefs.GetInt("Level6") == 1)
        {
            BLevel6.interactable = true;
        }
        else
        {
            BLevel6.interactable = false;
        }
        if (PlayerPrefs.GetInt("Level7") == 1)
        {
            BLevel7.interactable = true;
        }
        else
        {
            BLevel7.interactable = false;
        }
        if (PlayerPrefs.GetInt("Level8") == 1)
        {
            BLevel8.interactable = true;
        }
        else
        {
            BLevel8.interactable = false;
        }
        if (PlayerPrefs.GetInt("Level9") == 1)
        {
            BLevel9.interactable = true;
        }
        else
        {
            BLevel9.interactable = false;
        }
        if (PlayerPrefs.GetInt("Level10") == 1)
        {
            BLevel10.interactable = true;
        }
        else
        {
            BLevel10.interactable = false;
        }
    }
    public void Play()
    {
        MainPanel.SetActive(false);
        LevelSelection.SetActive(true);
    }
    public void RateUs()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.struct.tractor.drive.simulator.farminggame");
    }
    public void Exit()
    {
        // Clears Next before quitting, so the next load of this scene opens on the main panel.
        PlayerPrefs.SetInt("Next", 0);
        Application.Quit();
    }
    public void More()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=ZenvaTro&hl=en");
    }
    public void Back()
    {
        PlayerPrefs.SetInt("Next", 0);
        LevelSelection.SetActive(false);
        MainPanel.SetActive(true);

        // ShowStartAppAd limits this to one StartApp interstitial per menu instance.
        if (ShowStartAppAd)
        {
            AdsManager.Instance.ShowStartApp();
            ShowStartAppAd = false;
        }
        

    }
    /// <summary>
    /// Level 1 is never locked, so it skips the key check that the other level methods use.
    /// </summary>
    public void Level1()
    {
        PlayerPrefs.SetInt("Level", 1);
        Loading.SetActive(true);
        Levelstext.text = "Level 1";
        timerRunning = true;
        // Loads build index 1 in single mode, which replaces this scene. Every level method loads
        // the same scene, and the levels are told apart only by the Level key written just before.
        SceneManager.LoadScene(1);
     

    }
    
        /// <summary>
        /// Levels 2 to 10 all follow this shape: if key LevelN is not 1 the call does nothing, so a
        /// locked level cannot start even if its button event fires.
        /// </summary>
        public void Level2()
    {
        if(PlayerPrefs.GetInt("Level2") == 1)
        {
            PlayerPrefs.SetInt("Level", 2);
            Loading.SetActive(true);
            Levelstext.text = "Level 2";
            timerRunning = true;
            SceneManager.LoadScene(1);
        }
        

    }
    
    
        public void Level3()
    {
        if( PlayerPrefs.GetInt("Level3") ==1)
        {
            PlayerPrefs.SetInt("Level", 3);
            Loading.SetActive(true);
            Levelstext.text = "Level 3";
            timerRunning = true;
            SceneManager.LoadScene(1);
        }
        

    }
    
        public void Level4()
    {
        if(PlayerPrefs.GetInt("Level4") ==1)
        {
            PlayerPrefs.SetInt("Level", 4);
            Loading.SetActive(true);
            Levelstext.text = "Level 4";
            timerRunning = true;
            SceneManager.LoadScene(1);
        }
        

    }
    
        public void Level5()
    {
        if(PlayerPrefs.GetInt("Level5") == 1)
        {
            PlayerPrefs.SetInt("Level", 5);
            Loading.SetActive(true);
            Levelstext.text = "Level 5";
            timerRunning = true;
            SceneManager.LoadScene(1);
        }
        

    }
    
        public void Level6()
    {
        if(PlayerPrefs.GetInt("Level6") ==1)
        {
            PlayerPrefs.SetInt("Level", 6);
            Loading.SetActive(true);
            Levelstext.text = "Level 6";
            timerRunning = true;
            SceneManager.LoadScene(1);
        }
        

    }
    
        public void Level7()
    {
        if(PlayerPrefs.GetInt("Level7") ==1)
        {
            PlayerPrefs.SetInt("Level", 7);
            Loading.SetActive(true);
            Levelstext.text = "Level 7";
            timerRunning = true;
            SceneManager.LoadScene(1);
        }
        

    }
    
        public void Level8()
    {
        if(PlayerPrefs.GetInt("Level8") ==1)
        {
            PlayerPrefs.SetInt("Level", 8);
            Loading.SetActive(true);
            Levelstext.text = "Level 8";
            timerRunning = true;
            SceneManager.LoadScene(1);
        }
        

    }
    
        public void Level9()
    {
        if(PlayerPrefs.GetInt("Level9") == 1)
        {
            PlayerPrefs.SetInt("Level", 9);
            Loading.SetActive(true);
            Levelstext.text = "Level 9";
            timerRunning = true;
            SceneManager.LoadScene(1);
        }
        

    }
    
        public void Level10()
    {
        if (PlayerPrefs.GetInt("Level10") ==1)
        {
            PlayerPrefs.SetInt("Level", 10);
            Loading.SetActive(true);
            Levelstext.text = "Level 10";
            timerRunning = true;
            SceneManager.LoadScene(1);
        }
        

    }
    


}
