/*
 * Moves an enemy back and forth toward two target points and flips its sprite with the direction.
 * Colliders tagged pos1 and pos2 switch the direction, and touching the player costs health. An
 * orbs or hotrode hit spawns effects, credits a kill and 20 points through LevelManager, and
 * destroys the enemy. Start copies the target positions once, so moving the target transforms
 * later has no effect.
 */
using UnityEngine;

public class FOLLOW : MonoBehaviour
{
    public Transform mtarget;
    public Transform mtarget2;
    public GameObject explosion;
        private Vector3 MstartingPos ;
             private Vector3 MstartingPos1 ;
    private Vector3 mTargetPos;
            private Vector3 mTargetPos2;

    private float mTimer;
     public bool forward;
          public float TravelTime = 0.5f;

    private LevelManager manager;
          private healthmanager playerhealth;
    public GameObject death;

    void Start()
    {
        MstartingPos = transform.position;
        manager = FindObjectOfType<LevelManager>();
        playerhealth = FindObjectOfType<healthmanager>();

        mTargetPos = mtarget.position;
        mTargetPos2 = mtarget2.position;
        mTimer = 0.0001f;
        forward = true;
   

    }

    // Update is called once per frame
    void Update()
    {
        
            
       if(forward)
        {
                  transform.localScale = new Vector2(0.5f, 0.5f);

         // mTimer is raised and lowered by the same amount in one frame, so it stays at its start
         // value of 0.0001. Each frame then moves the enemy 0.0001/0.5 = 0.0002 of the remaining
         // distance.
         mTimer += Time.deltaTime ;


         // Restarting from the current position every frame makes the motion slow as it nears the
         // target instead of following a fixed path.
         MstartingPos = transform.position;




        transform.position = Vector3.Lerp(MstartingPos, mTargetPos, mTimer/ TravelTime);




         mTimer -= Time.deltaTime ;
        }
        
          if(!forward)
        {
                  transform.localScale = new Vector2(-0.5f, 0.5f);

         mTimer += Time.deltaTime ;


         MstartingPos = transform.position;




        transform.position = Vector3.Lerp(MstartingPos, mTargetPos2, mTimer/ TravelTime);
        mTimer -= Time.deltaTime ;

        }
        
 
    }
      private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "pos1")
        {
        forward = false;
        }
        if(other.tag == "pos2")
        {
        forward = true;
        }
        if (other.tag == "Player")
        {

  // There are two calls, so one touch costs 40 health at 20 per call.
  playerhealth.decreaseHealth();          playerhealth.decreaseHealth();


        }
        
          if(other.tag == "orbs"){

            Instantiate(explosion, transform.position, Quaternion.identity);
            Instantiate(death, transform.position, Quaternion.identity);

            manager.playerkills(1);
            manager.playerPoints(20);
            

            Destroy(gameObject);
        }
          if(other.tag == "hotrode"){

            Instantiate(explosion, transform.position, Quaternion.identity);
            Instantiate(death, transform.position, Quaternion.identity);

            manager.playerkills(1);
            manager.playerPoints(20);
              Destroy(gameObject);

        }
          
        
      
    }
}
