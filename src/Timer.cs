/*
 * Runs a per-level draining bar, switches on that level's cargo and turns the bar's level into a
 * star rating saved per level. Each frame it reads the stored Level, shows straws, barrels or
 * boxes and lowers HealthBar.fillAmount at that level's rate. When the bar reaches zero it sets
 * the shared Luggage.Over flag. While Parking.LevelDone is true it grades the remaining fill and
 * stores the grade.
 */
using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour
{
    public Image HealthBar;
    public Text Expressions;
    /// <summary>
    /// 0 means not rated yet. The rating block sets it to 1 to 3, and the save block reads it in
    /// the same frame.
    /// </summary>
    int stars;

    public GameObject Straws;
    public GameObject Barrels;
    public GameObject Boxes;

    /// <summary>
    /// Hides all three cargo groups before the first Update, which then shows only the current
    /// level's group.
    /// </summary>
    void Awake()
    {
        Barrels.SetActive(false);
        Boxes.SetActive(false);
        Straws.SetActive(false);
    }
    // Use this for initialization
    void Start()
    {
        // Luggage.Over is static, so its value survives scene reloads; resetting it here stops a
        // new run from starting already lost.
        Luggage.Over = false;
        stars = 0;
    }

    // Update is called once per frame
    void Update()
    {
        print("i am called  in health");
        // Levels 1–3 use straws and 4–6 use barrels. Every other value, including 7–10 and the 0
        // that GetInt returns when the key is missing, shows boxes.
        if (PlayerPrefs.GetInt("Level") == 1 || PlayerPrefs.GetInt("Level") == 2 || PlayerPrefs.GetInt("Level") == 3)
        {
            Barrels.SetActive(false);
            Boxes.SetActive(false);
            Straws.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("Level") == 4 || PlayerPrefs.GetInt("Level") == 5 || PlayerPrefs.GetInt("Level") == 6)
        {
            Barrels.SetActive(true);
            Boxes.SetActive(false);
            Straws.SetActive(false);
        }
        else
        {
            Barrels.SetActive(false);
            Boxes.SetActive(true);
            Straws.SetActive(false);
        }

        if (PlayerPrefs.GetInt("Level") == 1)
        {
            print("i am called  in health");
            // Taking deltaTime/N off each frame empties a full bar in N seconds. Level 1 takes 90
            // s; at 60 fps each frame removes about 1/60/90 ≈ 0.000185.
            HealthBar.fillAmount -= Time.deltaTime / 90;

        }
        if (PlayerPrefs.GetInt("Level") == 2)
        {
            HealthBar.fillAmount -= Time.deltaTime / 80;

        }
        if (PlayerPrefs.GetInt("Level") == 3)
        {
            HealthBar.fillAmount -= Time.deltaTime / 80;

        }
        if (PlayerPrefs.GetInt("Level") == 4)
        {
            HealthBar.fillAmount -= Time.deltaTime / 120;

        }
        if (PlayerPrefs.GetInt("Level") == 5)
        {
            HealthBar.fillAmount -= Time.deltaTime / 100;

        }
        if (PlayerPrefs.GetInt("Level") == 6)
        {
            HealthBar.fillAmount -= Time.deltaTime / 100;

        }
        if (PlayerPrefs.GetInt("Level") == 7)
        {
            HealthBar.fillAmount -= Time.deltaTime / 130;

        }
        if (PlayerPrefs.GetInt("Level") == 8)
        {
            HealthBar.fillAmount -= Time.deltaTime / 130;

        }
        if (PlayerPrefs.GetInt("Level") == 9)
        {
            HealthBar.fillAmount -= Time.deltaTime / 120;

        }
        if (PlayerPrefs.GetInt("Level") == 10)
        {
            // Level 10 drains fastest, in 70 s. Levels outside 1–10 match no branch and never
            // drain.
            HealthBar.fillAmount -= Time.deltaTime / 70;

        }

        if (HealthBar.fillAmount <= 0)
        {
            // Once set, Over stays true for the rest of the scene; only Start clears it.
            Luggage.Over = true;
        }
        // Ratings are checked every frame while LevelDone holds: above 0.5 is 3 stars, between 0.3
        // and 0.5 is 2, below 0.3 is 1. A fill of exactly 0.5 or 0.3 matches none and keeps the
        // last rating.
        if (HealthBar.fillAmount > 0.5 && Parking.LevelDone)
        {
            Expressions.text = "Excellent!";
            stars = 3;
        }
        if (HealthBar.fillAmount < 0.5 && HealthBar.fillAmount > 0.3 && Parking.LevelDone)
        {
            Expressions.text = "Satisfactory!";
            stars = 2;
        }
        if (HealthBar.fillAmount < 0.3 && Parking.LevelDone)
        {
            Expressions.text = "Poor!";
            stars = 1;
        }

        // Saves the rating under FS plus the level number, e.g. FS4 for level 4, rewriting it
        // every frame once stars is nonzero.
        if (PlayerPrefs.GetInt("Level") == 1)
        {
            // When stars is 0 nothing is written, so a rating saved earlier for this level stays
            // until LevelDone produces a new one.
            if (stars == 1)
            {
                PlayerPrefs.SetInt("FS1", 1);
            }
            else if (stars == 2)
            {
                PlayerPrefs.SetInt("FS1", 2);
            }
            else if (stars == 3)
            {
                PlayerPrefs.SetInt("FS1", 3);
            }
        }

        if (PlayerPrefs.GetInt("Level") == 2)
        {
            if (stars == 1)
            {
                PlayerPrefs.SetInt("FS2", 1);
            }
            else if (stars == 2)
            {
                PlayerPrefs.SetInt("FS2", 2);
            }
            else if (stars == 3)
            {
                PlayerPrefs.SetInt("FS2", 3);
            }
        }
        if (PlayerPrefs.GetInt("Level") == 3)
        {
            if (stars == 1)
            {
                PlayerPrefs.SetInt("FS3", 1);
            }
            else if (stars == 2)
            {
                PlayerPrefs.SetInt("FS3", 2);
            }
            else if (stars == 3)
            {
                PlayerPrefs.SetInt("FS3", 3);
            }
        }
        if (PlayerPrefs.GetInt("Level") == 4)
        {
            if (stars == 1)
            {
                PlayerPrefs.SetInt("FS4", 1);
            }
            else if (stars == 2)
            {
                PlayerPrefs.SetInt("FS4", 2);
            }
            else if (stars == 3)
            {
                PlayerPrefs.SetInt("FS4", 3);
            }
        }
        if (PlayerPrefs.GetInt("Level") == 5)
        {
            if (stars == 1)
            {
                PlayerPrefs.SetInt("FS5", 1);
            }
            else if (stars == 2)
            {
                PlayerPrefs.SetInt("FS5", 2);
            }
            else if (stars == 3)
            {
                PlayerPrefs.SetInt("FS5", 3);
            }
        }
        if (PlayerPrefs.GetInt("Level") == 6)
        {
            if (stars == 1)
            {
                PlayerPrefs.SetInt("FS6", 1);
            }
            else if (stars == 2)
            {
                PlayerPrefs.SetInt("FS6", 2);
            }
            else if (stars == 3)
            {
                PlayerPrefs.SetInt("FS6", 3);
            }
        }
        if (PlayerPrefs.GetInt("Level") == 7)
        {
            if (stars == 1)
            {
                PlayerPrefs.SetInt("FS7", 1);
            }
            else if (stars == 2)
            {
                PlayerPrefs.SetInt("FS7", 2);
            }
            else if (stars == 3)
            {
                PlayerPrefs.SetInt("FS7", 3);
            }
        }
        if (PlayerPrefs.GetInt("Level") == 8)
        {
            if (stars == 1)
            {
                PlayerPrefs.SetInt("FS8", 1);
            }
            else if (stars == 2)
            {
                PlayerPrefs.SetInt("FS8", 2);
            }
            else if (stars == 3)
            {
                PlayerPrefs.SetInt("FS8", 3);
            }
        }
        if (PlayerPrefs.GetInt("Level") == 9)
        {
            if (stars == 1)
            {
                PlayerPrefs.SetInt("FS9", 1);
            }
            else if (stars == 2)
            {
                PlayerPrefs.SetInt("FS9", 2);
            }
            else if (stars == 3)
            {
                PlayerPrefs.SetInt("FS9", 3);
            }
        }
        if (PlayerPrefs.GetInt("Level") == 10)
        {
            if (stars == 1)
            {
                PlayerPrefs.SetInt("FS10", 1);
            }
            else if (stars == 2)
            {
                PlayerPrefs.SetInt("FS10", 2);
            }
            else if (stars == 3)
            {
                PlayerPrefs.SetInt("FS10", 3);
            }
        }

    }

   
}
