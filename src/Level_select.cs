/*
 * Drives the level-select screen. On the first visit it seeds the unlock keys "lev2" to "lev10"
 * from "canGOLEVEL", then enables or disables each level button from those keys. The LEVELn
 * methods load the scene "leveln" and record n under "continue", which MainMenu reads to resume.
 * The level 1 button is never locked here.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Level_select : MonoBehaviour
{
    public Button button_level1, button_level2, button_level3, button_level4, button_level5, button_level6, button_level7, button_level8, button_level9, button_level10;

    // Start is called before the first frame update
    void Start()
    {
       // "onetime" is 0 until this block writes 1, so seeding happens once per saved profile.
       // MainMenu.START_NEW_FRESH_GAME clears it with DeleteAll, so seeding runs again afterwards.
       one_time_run = PlayerPrefs.GetInt("onetime");
       if(one_time_run == 0)
        {
             // The copied value is whatever "canGOLEVEL" holds: 0 if it was never written, or 1
             // once MainMenu.set_level_access has run, in which case levels 2 to 10 all start
             // unlocked.
             firstset =  PlayerPrefs.GetInt("canGOLEVEL");

            PlayerPrefs.SetInt("lev2", firstset);

            PlayerPrefs.SetInt("lev3", firstset);

            PlayerPrefs.SetInt("lev4", firstset);

            PlayerPrefs.SetInt("lev5", firstset);

            PlayerPrefs.SetInt("lev6", firstset);

            PlayerPrefs.SetInt("lev7", firstset);

            PlayerPrefs.SetInt("lev8", firstset);

            PlayerPrefs.SetInt("lev9", firstset);

            PlayerPrefs.SetInt("lev10", firstset);

            PlayerPrefs.SetInt("onetime", 1);
            Debug.Log("DONE");
        }

        one_time_run = PlayerPrefs.GetInt("onetime");
       

       // Runs after seeding so the buttons reflect the freshly written keys even on the first
       // visit.
       locklevels();

        
    }
    int firstset = 0;
    /// <summary>
    /// These hold the last value read per level; locklevels refreshes them on every call.
    /// </summary>
    int level2;
    int level3;
    int level4;
    int level5;
    int level6;
    int level7;
    int level8;
    int level9;
    int level10;
    

    int one_time_run;

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Reads "lev2" to "lev10" and sets the matching button's interactable flag: enabled when the
    /// stored value is 1, disabled otherwise.
    /// </summary>
    public void locklevels()
    {
        // A missing key reads as 0, so a level that was never unlocked stays disabled.
        level2 = PlayerPrefs.GetInt("lev2");
        if (level2 == 1) 
        {

            button_level2.interactable = true;


        } else
        {
            button_level2.interactable = false;
        }
        
        level3 = PlayerPrefs.GetInt("lev3");
        if (level3 == 1)
        {

            button_level3.interactable = true;


        }
        else
        {
            button_level3.interactable = false;
        }

        level4 = PlayerPrefs.GetInt("lev4");
        if (level4 == 1)
        {

            button_level4.interactable = true;


        }
        else
        {
            button_level4.interactable = false;
        }

        level5 = PlayerPrefs.GetInt("lev5");
        if (level5 == 1)
        {

            button_level5.interactable = true;


        }
        else
        {
            button_level5.interactable = false;
        }

        level6 = PlayerPrefs.GetInt("lev6");
        if (level6 == 1)
        {

            button_level6.interactable = true;


        }
        else
        {
            button_level6.interactable = false;
        }

        level7 = PlayerPrefs.GetInt("lev7");
        if (level7 == 1)
        {

            button_level7.interactable = true;


        }
        else
        {
            button_level7.interactable = false;
        }

        level8 = PlayerPrefs.GetInt("lev8");
        if (level8 == 1)
        {

            button_level8.interactable = true;


        }
        else
        {
            button_level8.interactable = false;
        }

        level9 = PlayerPrefs.GetInt("lev9");
        if (level9 == 1)
        {

            button_level9.interactable = true;


        }
        else
        {
            button_level9.interactable = false;
        }

        level10 = PlayerPrefs.GetInt("lev10");
        if (level10 == 1)
        {

            button_level10.interactable = true;


        }
        else
        {
            button_level10.interactable = false;
        }

    }

    public void gotoMenu()
    {
        SceneManager.LoadScene("MainMenu");
    }
    public void LEVEL1()
    {
        SceneManager.LoadScene("level1");
        // Written after LoadScene is requested, which still works because the load happens at the
        // end of the frame. MainMenu.continue_game maps this number back to a scene.
        PlayerPrefs.SetInt("continue", 1);
    }
    public void LEVEL2()
    {
        SceneManager.LoadScene("level2");
        PlayerPrefs.SetInt("continue", 2);

    }
    public void LEVEL3()
    {
        SceneManager.LoadScene("level3");
        PlayerPrefs.SetInt("continue", 3);

    }
    public void LEVEL4()
    {
        SceneManager.LoadScene("level4");
        PlayerPrefs.SetInt("continue", 4);
    }
    public void LEVEL5()
    {
        SceneManager.LoadScene("level5");
        PlayerPrefs.SetInt("continue", 5);
    }
    public void LEVEL6()
    {

        SceneManager.LoadScene("level6");
        PlayerPrefs.SetInt("continue", 6);
    }
    public void LEVEL7()
    {
        SceneManager.LoadScene("level7");
        PlayerPrefs.SetInt("continue", 7);
    }
}
