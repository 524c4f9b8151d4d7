/*
 * Holds the per-scene game state and sound hooks: the coin count, lives, running kill, point and
 * death totals, the player respawn sequence and the move to the next scene. Other scripts call its
 * public methods. Each counter change is written to PlayerPrefs at once, so values survive scene
 * loads and are read back in Start. Each sound method restarts its AudioSource from the beginning
 * rather than layering a second play.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LevelManager : MonoBehaviour
{
    public PlayerController gameplayer;

    public int Coins;
    public int life;

    public float respawnDelay = 3f;
    public Text coinText;
    public healthmanager  myhealthmanager;
    public string leveltoload;


    public AudioSource coin_sound, life_sound, switch_sound_, cutter_1_sound_, cutter_2_sound_, shake_sound_, death_sound_;
    public int DEATHS, POINTS, KILLS;
    public bool is_death;


    // Start is called before the first frame update
    void Start()
    {
        gameplayer = FindObjectOfType<PlayerController>();

        myhealthmanager = FindObjectOfType<healthmanager>();

        coinText.text = Coins + string.Empty;
        // The inspector value of Coins is only the fallback when "coins" has never been saved. The
        // text set above is overwritten each frame by Update.
        Coins = PlayerPrefs.GetInt("coins", Coins);

        life = PlayerPrefs.GetInt("lives", life);

        // Absent keys read as 0, so these totals start from zero after MainMenu.NewGame deletes
        // them.
        KILLS = PlayerPrefs.GetInt("kills");
        POINTS = PlayerPrefs.GetInt("points");
        DEATHS = PlayerPrefs.GetInt("deaths");

    }

   
    // Update is called once per frame
    void Update()
    {
        coinText.text = Coins + string.Empty;
    }

    public void Respawn()
    {
        StartCoroutine("RespawnCoroutine");

       
    }

    int coin_hits;
    /// <summary>
    /// Runs on this object rather than the player, so deactivating the player does not stop it.
    /// After the scaled-time wait, the player is moved to its respawn point and its movement flags
    /// are reset. Health is set to 100, and coins and lives are reloaded from the values last saved
    /// by AddCoins and AddLife.
    /// </summary>
    public IEnumerator RespawnCoroutine()
    {
        gameplayer.gameObject.SetActive(false);
        yield return new WaitForSeconds(respawnDelay);
        gameplayer.transform.position = gameplayer.RespawnPoint;
        gameplayer.gameObject.SetActive(true);
        gameplayer.inNOJUMPZONE = false;
        gameplayer.CanJUMP = true;
        gameplayer.isTouchingGround = true;
        myhealthmanager.revive();
        myhealthmanager.life_removed = true;
        myhealthmanager.life(myhealthmanager.life_value);
        myhealthmanager.Health = 100;
        Coins = PlayerPrefs.GetInt("coins", Coins);
        myhealthmanager.lives = PlayerPrefs.GetInt("lives");
        gameplayer.inRagemode = false;
        gameplayer.twis_active = false;
        gameplayer.detach();
        

    }
    public void AddCoins(int numberofCoins)
    {
        if (coin_sound.isPlaying)
        {
            coin_sound.Stop();
            coin_sound.Play();
        }
        else
        {
            coin_sound.Play();
        }
        Coins += numberofCoins;

        PlayerPrefs.SetInt("coins", Coins);

        coinText.text = Coins + string.Empty;

        coin_hits += 1;
        // The counter starts at 0 and is not saved, so the 16th coin collected in this scene
        // instance grants one life and resets the count.
        if (coin_hits > 15)
        {
            AddLife(1);
            coin_hits = 0;
            Debug.Log("baggggggggggggggggggggggggggggggg");
        }
    }

    public void AddLife(int numberoflife)
    {
        if (life_sound.isPlaying)
        {
            life_sound.Stop();
            life_sound.Play();
        }
        else
        {
            life_sound.Play();
        }
        life += numberoflife;

        PlayerPrefs.SetInt("lives", life);
        myhealthmanager.update_UI();
    }


    public void switch_sound()
    {
        if (switch_sound_.isPlaying)
        {
            switch_sound_.Stop();
            switch_sound_.Play();
        }
        else
        {
            switch_sound_.Play();
        }
    }

    public void shakesound()
    {
        if (shake_sound_.isPlaying)
        {
            shake_sound_.Stop();
            shake_sound_.Play();
        }
        else
        {
            shake_sound_.Play();
        }
    }


    public void cutter_sound_1()
    {
        if (cutter_1_sound_.isPlaying)
        {
            cutter_1_sound_.Stop();
            cutter_1_sound_.Play();
        }
        else
        {
            cutter_1_sound_.Play();
        }
    }
    public void cutter_sound_2()
    {
        if (cutter_2_sound_.isPlaying)
        {
            cutter_2_sound_.Stop();
            cutter_2_sound_.Play();
        }
        else
        {
            cutter_2_sound_.Play();
        }
    }

    public void death_sound()
    {
        if (death_sound_.isPlaying)
        {
            death_sound_.Stop();
            death_sound_.Play();
        }
        else
        {
            death_sound_.Play();
        }
    
    }

    /// <summary>
    /// These running totals are what LevelLoader copies into its per-level keys when a level ends.
    /// </summary>
    public void playerkills(int kills)
    {
        KILLS += kills;
        PlayerPrefs.SetInt("kills", KILLS);
    }
    public void playerDeaths(int deaths)
    {
        DEATHS += deaths;
        PlayerPrefs.SetInt("deaths", DEATHS);
    }
    public void playerPoints(int points)
    {
        POINTS += points;
        PlayerPrefs.SetInt("points", POINTS);
    }



    public void loadlevel()
    {
        // LoadScene takes effect at the end of the frame, so the lines after it still act on the
        // current scene's healthmanager and save Coins before the switch.
        SceneManager.LoadScene(leveltoload);
        myhealthmanager.health_when_change_scene();
        
        PlayerPrefs.SetInt("coins", Coins);
       myhealthmanager.lives=  PlayerPrefs.GetInt("lives");
        myhealthmanager.Health = 100;
        
    }


}
