/*
 * Drives an end-of-level screen. Start restarts the music clip, and Update keeps writing the
 * continue value and redraws points, kills and deaths from PlayerPrefs. The two button handlers
 * hide three screen objects, delete those three stats and store increament_number under the
 * increament_level key.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class END_GAME : MonoBehaviour
{
    LevelLoader loader;
    public AudioSource mv;
    [Header("for secure string")]
    public string levelpoints;
    public string levelkills;
    public string leveldeaths;
    [Header("levels test")]
    public Text points_;
    public Text kill_s;
    public Text deaths_;
    int points;
    int kills;
    int deaths;
    public string increament_level;
    public int increament_number;
    public GameObject fisrt;
    public GameObject second;
    public GameObject third;
    public int level_continue;

    // Start is called before the first frame update
    void Start()
    {
        loader = FindObjectOfType<LevelLoader>();
        // Stopping a source that is already playing before calling Play makes the clip start over
        // from the beginning.
        if (mv.isPlaying)
        {
            mv.Stop();
            mv.Play();
        }
        else
        {
            mv.Play();
        }
    }

    // Update is called once per frame
    void Update()
    {
        PlayerPrefs.SetInt("continue", level_continue);
        // Missing keys read as 0, so once the handlers delete the stats the labels show zero.
        int points = PlayerPrefs.GetInt("points");
        int kills = PlayerPrefs.GetInt("kills");
        int deaths = PlayerPrefs.GetInt("deaths");
        points_.text = "POINTS  " + points;
        kill_s.text = "KILLS   " + kills;
        deaths_.text = "DEATHS  " + deaths;
    }

    public void gotomenu()
    {
        PlayerPrefs.SetInt("continue", level_continue);
        remove_text();
        SceneManager.LoadScene("MainMenu");
        // These writes still run after LoadScene, because the scene switch completes on a later
        // frame rather than inside this call.
        PlayerPrefs.DeleteKey("points");
        PlayerPrefs.DeleteKey("kills");
        PlayerPrefs.DeleteKey("deaths");

            PlayerPrefs.SetInt(increament_level, increament_number);
    }
    public void gotolevel()
    {
        loader.LETSGO();
        remove_text();
        PlayerPrefs.DeleteKey("points");
        PlayerPrefs.DeleteKey("kills");
        PlayerPrefs.DeleteKey("deaths");
        PlayerPrefs.SetInt(increament_level, increament_number);
    }
    public void remove_text()
    {
        fisrt.SetActive(false);
        second.SetActive(false);
        third.SetActive(false);
    }
}
