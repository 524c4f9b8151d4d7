/*
 * Runs the main menu. On Start it writes first-launch defaults, restores normal time, and enables
 * the continue and level-select buttons from saved keys. The other public methods start a new or
 * fresh game, open level select, credits or progress, show panels, or resume the level saved under
 * "continue". Where a level starts, lives and coins are seeded from inspector values.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MainMenu : MonoBehaviour
{
    public string firstlevel;
    public int playerlives;
    public float playerHealth;
    public int Coins;

    public Level_select level_access_giver;
    public GameObject THEDIALOGUE, TUTORIAL, story;
    public Button continue_btn, levelBTN;
    int firstaccess;
    // Start is called before the first frame update
    void Start()
    {
        // Runs first so that on a first launch "continue" is already 1 when read below, which
        // leaves the continue button enabled.
        set_level_access();

        // timeScale persists across scene loads, and LevelLoader sets it to 0 when a level ends.
        Time.timeScale = 1;


        int open_levels = PlayerPrefs.GetInt("open_levels");
        level_to_continue = PlayerPrefs.GetInt("continue");
        continue_btn.interactable = false;
        if(level_to_continue > 0)
        {
            continue_btn.interactable = true;
        }
  
        // "open_levels" is only set to 1 by open_lastlevel, so level select stays locked until
        // that script has run.
        if (open_levels == 1)
        {
            levelBTN.interactable = true;
        }
        else
        {
            levelBTN.interactable = false;
        }
    }

    public void set_level_access()
    {
        firstaccess = PlayerPrefs.GetInt("access");
        if(firstaccess == 0)
        {
            continue_btn.interactable = false;
            
            PlayerPrefs.SetInt("canGOLEVEL", 1);
            PlayerPrefs.SetInt("continue", 1);


            PlayerPrefs.SetInt("access", 1);

            Debug.Log("BOOM");
        }
    }
    public void NewGame()
    {
        int done = PlayerPrefs.GetInt("lev2");
        Debug.Log(done);
        
        // "lev2" is still 0 when level 2 has not been unlocked; in that case the dialogue is shown
        // and nothing loads. Otherwise the scene in firstlevel loads and the run totals are
        // cleared.
        if(done == 0)
        {
            PlayerPrefs.SetInt("continue", 1);
            THEDIALOGUE.SetActive(true);
        }
        else
        {
            PlayerPrefs.SetInt("continue", 1);
            start_new();
            PlayerPrefs.DeleteKey("points");
            PlayerPrefs.DeleteKey("kills");
            PlayerPrefs.DeleteKey("deaths");
        }
        
       
       
    }

    public void close_the_dialog()
    {
        THEDIALOGUE.SetActive(false);
    }
    public void start_new()
    {
        SceneManager.LoadScene(firstlevel);
        PlayerPrefs.SetInt("lives", playerlives);

        PlayerPrefs.SetInt("continue", 1);

        PlayerPrefs.SetInt("coins", Coins);
    }
    

    public void Levelselect()
    {
        SceneManager.LoadScene("levels");
        PlayerPrefs.SetInt("lives", playerlives);

        
        PlayerPrefs.SetInt("coins", Coins);
    }
    public void START_NEW_FRESH_GAME()
    {
        // Wiping every key also clears "access" and "onetime", so the first-launch setup here and
        // in Level_select runs again.
        PlayerPrefs.DeleteAll();
        SceneManager.LoadScene(firstlevel);
        PlayerPrefs.SetInt("lives", playerlives);


        PlayerPrefs.SetInt("coins", Coins);
    }
    public void ACTIVATE_TUTORIAL()
    {
        TUTORIAL.SetActive(true);
    }
    public void ACTIVATE_story()
    {
        story.SetActive(true);
    }


    public void goto_credits()
    {
        SceneManager.LoadScene("cedits");
    }
    public void QuitGame()
    {
        Application.Quit();
    }
    public void goto_progress()
    {
        SceneManager.LoadScene("progress");
    }


   
    /// <summary>
    /// Cached in Start, so continue_game does not see changes to "continue" made later during this
    /// menu visit.
    /// </summary>
    int level_to_continue;
    /// <summary>
    /// Values outside 1 to 7 load nothing.
    /// </summary>
    public void continue_game()
    {
        if (level_to_continue == 1)
        {
            SceneManager.LoadScene("level1");
        }
        if (level_to_continue == 2)
        {
            SceneManager.LoadScene("level2");
        }
        if (level_to_continue == 3)
        {
            SceneManager.LoadScene("level3");
        }
        if (level_to_continue == 4)
        {
            SceneManager.LoadScene("level4");
        }
        if (level_to_continue == 5)
        {
            SceneManager.LoadScene("level5");
        }
        if (level_to_continue == 6)
        {
            SceneManager.LoadScene("level6");
        }
        if (level_to_continue == 7)
        {
            SceneManager.LoadScene("level7");
        }
    }
}
