/*
 * Slides a saw between two target points, reversing at pos1 and pos2 triggers, damaging the player
 * on contact and exploding when hit by a hotrode. While canPlay is true it asks the LevelManager
 * for a direction-specific cutter sound.
 */
using UnityEngine;
public class sawmover : MonoBehaviour
{
    public Transform mtarget;
    public Transform mtarget2;
    public float TravelTime = 0.5f;
    Vector3 MstartingPos;
    Vector3 MstartingPos1;
    Vector3 mTargetPos;
    Vector3 mTargetPos2;
    private float mTimer;
    public bool forward;
    private LevelManager lv;
    public bool canPlay;
    public GameObject explosion;
    healthmanager playerhealth;
    // Start is called before the first frame update
    void Start()
    {
        MstartingPos = transform.position;
        lv = FindObjectOfType<LevelManager>();
        playerhealth = FindObjectOfType<healthmanager>();
        // Targets are captured once, so moving mtarget or mtarget2 later has no effect.
        mTargetPos = mtarget.position;
        mTargetPos2 = mtarget2.position;
        mTimer = 0.0001f;
        forward = true;
    }

    // Update is called once per frame
    void Update()
    {
        if(forward){
            
            if(canPlay==true){
// Called every frame while canPlay is set, not once per direction change.
lv.cutter_sound_1();
            }

            transform.localScale = new Vector2(0.7f, 0.7f);
            // Same eased step as the other movers: the saw covers a fixed share of the remaining
            // distance each frame, about 3.4% with TravelTime 0.5 at 60 fps.
            mTimer+=Time.deltaTime;
            MstartingPos = transform.position;
            transform.position= Vector3.Lerp(MstartingPos,mTargetPos,mTimer/TravelTime);
            mTimer-=Time.deltaTime;
        }
        if(!forward){
            if(canPlay==true){
lv.cutter_sound_2();
            }


            transform.localScale = new Vector2(-0.7f, 0.7f);
            mTimer+=Time.deltaTime;
            MstartingPos = transform.position;
            transform.position= Vector3.Lerp(MstartingPos,mTargetPos2,mTimer/TravelTime);
            mTimer-=Time.deltaTime;

            
        }
    }

    private void OnTriggerEnter2D(Collider2D other) {
        if(other.tag=="pos1"){
            forward=false;
        }
        if(other.tag=="pos2"){
            forward=true;
        }
        if(other.tag=="Player"){
            
playerhealth.decreaseHealth();
        }
        if(other.tag == "orbs"){
        }
         if(other.tag == "hotrode"){
            Instantiate(explosion, transform.position, Quaternion.identity);
            // Removed outright rather than deactivated, so this saw cannot be switched back on.
            Destroy(gameObject);
            
        }
    }
}
