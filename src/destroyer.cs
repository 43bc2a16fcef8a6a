/*
 * Counts cargo pieces lost in the current level and loads GameOver when the count drops below that
 * level's starting value. RemBox is static, so every destroyer in the scene shares one counter.
 * Each instance's Start writes the same starting value for the level. A hit from an object on
 * layer 10 lowers the count once per piece and destroys the piece shortly after. Because the
 * threshold in Update equals the starting count, losing any single piece ends the game on the next
 * Update.
 */
using UnityEngine;

public class destroyer : MonoBehaviour {
    /// <summary>
    /// Per instance: it stops one piece from being counted twice while it still exists during the
    /// 0.1 s destroy delay.
    /// </summary>
    bool onlyOnce = true;
    /// <summary>
    /// Shared static counter. It keeps its value between scenes until some Start overwrites it.
    /// </summary>
    public static int RemBox;

	// Use this for initialization
	void Start () {
        // Levels 1–2 start at 4, levels 3–4 at 3, and levels 5–10 at 6. Any other Level leaves
        // RemBox as it was.
        if (PlayerPrefs.GetInt("Level") == 1)
        {
            RemBox = 4;
         
        }
        if (PlayerPrefs.GetInt("Level") == 2)
        {
            RemBox = 4;
          
        }
        if (PlayerPrefs.GetInt("Level") == 3)
        {
            RemBox = 3;

        }
        if (PlayerPrefs.GetInt("Level") == 4)
        {
            RemBox = 3;
           
        }
        if (PlayerPrefs.GetInt("Level") == 5)
        {
            RemBox = 6;
           
        }
        if (PlayerPrefs.GetInt("Level") == 6)
        {
            RemBox = 6;
          
        }
        if (PlayerPrefs.GetInt("Level") == 7)
        {
            RemBox = 6;
           
        }
        if (PlayerPrefs.GetInt("Level") == 8)
        {
            RemBox = 6;
          
        }
        if (PlayerPrefs.GetInt("Level") == 9)
        {
            RemBox = 6;
            
        }
        if (PlayerPrefs.GetInt("Level") == 10)
        {
            RemBox = 6;
            
        }
    }
	
	// Update is called once per frame
	void Update () {
        // Each threshold matches the start value from Start. For example, level 3 starts at 3, and
        // after one hit RemBox is 2 < 3, which loads GameOver.
        if (PlayerPrefs.GetInt("Level") == 1)
        {
            if (RemBox < 4)
            {
               Application.LoadLevel("GameOver");
            }
        }
        if (PlayerPrefs.GetInt("Level") == 2)
        {
            if (RemBox < 4)
            {
                Application.LoadLevel("GameOver");
            }
        }
        if (PlayerPrefs.GetInt("Level") == 3)
        {
            if (RemBox < 3)
            {
                Application.LoadLevel("GameOver");
            }
        }
        if (PlayerPrefs.GetInt("Level") == 4)
        {
            if (RemBox < 3)
            {
                Application.LoadLevel("GameOver");
            }
        }
        if (PlayerPrefs.GetInt("Level") == 5)
        {
            if (RemBox < 6)
            {
                Application.LoadLevel("GameOver");
            }
        }
        if (PlayerPrefs.GetInt("Level") == 6)
        {
            if (RemBox < 6)
            {
                Application.LoadLevel("GameOver");
            }
        }
        if (PlayerPrefs.GetInt("Level") == 7)
        {
            if (RemBox < 6)
            {
                Application.LoadLevel("GameOver");
            }
        }
        if (PlayerPrefs.GetInt("Level") == 8)
        {
            if (RemBox < 6)
            {
                Application.LoadLevel("GameOver");
            }
        }
        if (PlayerPrefs.GetInt("Level") == 9)
        {
            if (RemBox < 6)
            {
                Application.LoadLevel("GameOver");
            }
        }
        if (PlayerPrefs.GetInt("Level") == 10)
        {
            if (RemBox < 6)
            {
                Application.LoadLevel("GameOver");
            }
        }

    }

    void OnCollisionEnter(Collision col)
    {
        // Only objects on layer 10 count; other collisions are ignored.
        if (col.gameObject.layer == 10)
        {
            if (onlyOnce == true)
            {
                RemBox--;
                Debug.Log(RemBox);
                onlyOnce = false;
                // The delay lets this frame's log and any other contact handling finish before the
                // piece is removed.
                Destroy(gameObject, 0.1f);
            }
        }
    }
}
