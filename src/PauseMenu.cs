using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Pause screen actions; each one restores timeScale to 1 so the next scene or resumed play isn't
/// frozen.
/// </summary>
public class PauseMenu : MonoBehaviour
{
    public GameObject gamepausescreen;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void Resumegame()
    {
        gamepausescreen.SetActive(false);
        Time.timeScale = 1f;
    }

    public void pausemenu_BACKTOMAIN()
    {
        SceneManager.LoadScene("MainMenu");
        // Set after LoadScene, which is fine because the scene switch only happens at the end of
        // the frame.
        Time.timeScale = 1f;
    }

    public void pausemenu_QuitGame()
    {
        Application.Quit();
        Time.timeScale = 1f;
    }
}
