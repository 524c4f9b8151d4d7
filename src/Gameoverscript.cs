/*
 * Button handlers for the game-over menu. Both reset the stored lives to 3 and set the time scale
 * back to 1, which healthmanager sets to 0 on game over. BACKTOMAIN loads MainMenu; Reload saves
 * current_level under reload_level and loads the reload scene.
 */
using UnityEngine;

using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Gameoverscript : MonoBehaviour
{
  public string current_level;
    public GameObject menuholder;

    public Button ADBUTTON;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void BACKTOMAIN()
    {
          SceneManager.LoadScene("MainMenu");
           PlayerPrefs.SetInt("lives", 3);
     Time.timeScale = 1f;
        

    }
    
    public void Reload()
    {


           PlayerPrefs.SetInt("lives", 3);


         PlayerPrefs.SetString("reload_level", current_level);

          SceneManager.LoadScene("reload");
                 Time.timeScale = 1f;

    }



}
