/*
 * Acts as a level-exit door whose sprite switches between closed and open. When the player enters
 * its trigger, it shows the end-of-level canvas and copies the running points, kills and deaths
 * into per-level keys named in the inspector. After one second it shows the continue button and
 * freezes time. LETSGO hands off to LevelManager.loadlevel, records the unlock value and restores
 * normal time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelLoader : MonoBehaviour
{
    public   Sprite closeddoor, opendoor;
    SpriteRenderer doorSpriteRenderer;

    public string increament_level;
    public int increament_number;

   public GameObject THE_END_GAME_CANVAS, THEBUTTON;
    public string levelpoints, levelkills, leveldeaths;
    // Start is called before the first frame update
    void Start()
    {
        gameLeveLmanager = FindObjectOfType<LevelManager>();
        doorSpriteRenderer = GetComponent<SpriteRenderer>();
        doorSpriteRenderer.sprite = closeddoor;
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void changesprite()
    {
        doorSpriteRenderer.sprite = opendoor;
        
    }
    public void backtoclosed()
    {
        doorSpriteRenderer.sprite = closeddoor;
        
    }

    LevelManager gameLeveLmanager;


    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            THE_END_GAME_CANVAS.SetActive(true);
            // Started by name, so renaming changer breaks it without a compile error.
            StartCoroutine("changer");

            PlayerPrefs.SetInt(levelpoints, PlayerPrefs.GetInt("points"));
            PlayerPrefs.SetInt(levelkills, PlayerPrefs.GetInt("kills"));
            PlayerPrefs.SetInt(leveldeaths, PlayerPrefs.GetInt("deaths"));
        }
    }
    public IEnumerator changer()
    {
        yield return new WaitForSeconds(1);
        THEBUTTON.SetActive(true);
        // timeScale persists across scene loads, which is why LETSGO sets it back to 1.
        Time.timeScale = 0;
    }

    public void LETSGO()
    {
        gameLeveLmanager.loadlevel();
        PlayerPrefs.SetInt(increament_level, increament_number);
        Time.timeScale = 1;

    }
}
