/*
 * Makes the camera follow the player horizontally, leading by an offset on the side the player
 * faces, and adds a timed random shake. Trigger scripts set BOSSFIGHT, last_BOSSFIGHT and
 * boss_distance_adjuster to widen the lead and pull the camera back, and Update reads them every
 * frame. ShakeCamera plays a sound through LevelManager, sets the shake strength and time, and
 * starts resetCam, which snaps the camera back to the player a second later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CameraController : MonoBehaviour
{ 
 






   public GameObject player;
   private Vector3 playerPosition ;

   

   private LevelManager lv;

   public bool boss_distance_adjuster;


    public float shakeTimer, shakeAmount;
    private float camposx;
    private float camposy;
    private float camposz;
    public bool BOSSFIGHT;
    public bool last_BOSSFIGHT;
    public float offset = 2.53f;
        private float offsetSmoothing = 3.36f;
    











    // Start is called before the first frame update
    void Start()
    {
        lv = FindObjectOfType<LevelManager>();
    }

    void FixedUpdate()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
       
         if (BOSSFIGHT == true)
        {
           offset = 10.72f;

        }
       else if (BOSSFIGHT == false)
        {
           offset = 2.53f;
        } 
        
         // Either flag gives the wide offset; the normal one comes only with neither set.
         if (BOSSFIGHT == true || last_BOSSFIGHT == true)
        {
           offset = 10.72f;

        }
       else 
        {
           offset = 2.53f;
        } 
        
        
         // Only x follows the player. y keeps the camera's current height, and z is replaced
         // below.
         playerPosition = new Vector3(player.transform.position.x, transform.position.y, transform.position.z);



        // A positive x scale means the player faces right, so the target goes offset units to the
        // right; otherwise it goes to the left. Example: a player at x=4 facing right with no boss
        // flag gives a target x of 6.53.
        if(player.transform.localScale.x > 0f)
        {

          // -16 pulls the camera further back than the normal -10 while boss_distance_adjuster is
          // set.
          if (boss_distance_adjuster == true)
           {
            playerPosition = new Vector3(playerPosition.x + offset, playerPosition.y, -16f);


           }
            else
            {
                playerPosition = new Vector3(playerPosition.x + offset, playerPosition.y, -10f);


            }
        }
        else
        {
    if (boss_distance_adjuster == true)
           {
            playerPosition = new Vector3(playerPosition.x - offset, playerPosition.y, -16f);


           }
            else
            {
                playerPosition = new Vector3(playerPosition.x - offset, playerPosition.y, -10f);


            }


        }












        // Moving offsetSmoothing*deltaTime of the remaining distance each frame eases the camera
        // toward the target; at 60 fps that is about 0.056 of the gap.
        transform.position = Vector3.Lerp(transform.position, playerPosition, offsetSmoothing * Time.deltaTime);

            if(shakeTimer > 0)
        {
            // The shake is added after the lerp, so the next frame's lerp starts from the shaken
            // position and pulls it back.
            Vector2 ShakePos = Random.insideUnitCircle * shakeAmount;
          
         transform.position = new Vector3(transform.position.x + ShakePos.x,
         transform.position.y+ ShakePos.y,transform.position.z);

            shakeTimer -= Time.deltaTime;

        }

      

        


    }   
    public void ShakeCamera(float shakePwr, float shakeDur)
    {
        lv.shakesound();
        shakeAmount = shakePwr;
        shakeTimer = shakeDur;

        StartCoroutine("resetCam");
     

    }
    
    public IEnumerator resetCam() {

          yield return new WaitForSeconds(1);  
        // Sets y to 0 rather than the player's y and overwrites the stored target as well.
        transform.position = playerPosition = new Vector3(player.transform.position.x, 0.0f, transform.position.z);


 Debug.Log("reset");






    }

}
