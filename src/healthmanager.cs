/*
 * Tracks the player's health and lives, updates the health bar and lives text, and handles death
 * and game over. Health starts at max_health and lives come from PlayerPrefs. Each hazard contact
 * takes 20, and the bar shows Health/max_health. Each frame, health below 1 spawns a dead body and
 * asks LevelManager to count the death and respawn, while lives below 1 shows the game-over screen
 * and freezes time. Only life lowers lives, and only when life_removed was set beforehand.
 */
using UnityEngine;
using UnityEngine.UI;

public class healthmanager : MonoBehaviour
{


 public  Image Bar;

        public  float Health;
       public  int lives ;


        public LevelManager mylevelmanager;

        public float max_health = 100;
        public int life_value = 1;

        public GameObject myplayer;
        public GameObject gameoverscreen;


        public Text myhealthtext;
        public Text myLifetext;
public PlayerController player;

public bool life_removed;
private CameraController camController;

public GameObject CLONE;
public GameObject DEADBODY;
    // Start is called before the first frame update
    void Start()
    {
        camController = FindObjectOfType<CameraController>();

          // GetInt returns 0 if the key was never saved, which Update would treat as game over.
          lives = PlayerPrefs.GetInt("lives");
   
            mylevelmanager = FindObjectOfType<LevelManager>();

        Health = max_health;

        myLifetext.text = "LIVES " + lives;
    }

    // Update is called once per frame
    void Update()
    {
          


             myLifetext.text = "LIVES:" + lives;
            
        

        // This repeats every frame until Health is raised to 1 or more, for example by revive
        // adding 100.
        if (Health < 1)
        {
          
              mylevelmanager.death_sound();


              
          CLONE = Instantiate(DEADBODY, player.transform.position, Quaternion.identity );
    

            mylevelmanager.playerDeaths(1);
            mylevelmanager.Respawn();

            
        }

        if(lives < 1){
            Debug.Log(  "GAME OVER");

            gameoverscreen.SetActive(true);

            myLifetext.text = "0";
                 // A time scale of 0 stops physics and scaled time; the game-over buttons set it
                 // back to 1.
                 Time.timeScale = 0f;
        }
            Debug.Log(Health);

    }
    public void health_when_change_scene(){

           lives = PlayerPrefs.GetInt("lives");
    }

    

    private void OnTriggerEnter2D(Collider2D other)
    {
      if(other.tag == "healthpickup")
        {
            addhealth();
        }
             if(other.tag == "bomb")
        {
            decreaseHealth();
        }
       if(other.tag == "devils")
        {
             decreaseHealth();
        }
        
        
        if(other.tag == "rock")
        {
            decreaseHealth();
         camController.ShakeCamera(0.2f, 1f);
        }
         if(other.tag == "stabber2")
        {
          decreaseHealth();
           
        }

    }
    private void OnTriggerExit2D(Collider2D other)

        
    {
        if(other.tag == "enemymover")
        {
              
              
                decreaseHealth();

           
        }
 if(other.tag == "stabber")
        {
    

          decreaseHealth();
           
        }
 
    }

    public void decreaseHealth()
    {
        // With max_health at 100, five hits take a full bar to 0 and set off the death branch in
        // Update.
        Health -= 20;
        SetHealth(Health / max_health);

    }
     public void addhealth()
     {
      if(Health > 0 && Health < 100)
        {
            Health += 5;
            SetHealth(Health / max_health);

              Debug.Log(  "))00))))" );


        }
     }
      private void SetHealth(float myhealth)
    {
        Bar.fillAmount = myhealth;

    }
    public void update_UI(){
 lives = PlayerPrefs.GetInt("lives");
    myLifetext.text = "LIVES " + lives;
}
 public void life(int lifeAmount)
    {
        // life_removed acts as a one-shot gate: each time it is set, it allows one reduction and
        // is then cleared.
        if (life_removed)
        {
            lives -= lifeAmount;

            


             PlayerPrefs.SetInt("lives", lives);

 myLifetext.text = "LIVES:" + lives;


            life_removed = false;
        }
    
}
public void revive(){
    Health += 100;
    SetHealth(Health / max_health);
}
}
