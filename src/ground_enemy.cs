/*
 * Patrols a ground enemy between two points, reversing at pos1 and pos2 triggers. An orb or
 * hotrode hit spawns a death effect, credits one kill and 20 points through the LevelManager and
 * destroys the enemy. The player loses health when leaving its trigger, which also shows
 * enemy_push for three seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ground_enemy : MonoBehaviour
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
    public healthmanager health;
    public GameObject enemy_push;
    private CameraController cam;
    
    private LevelManager manager;
    

    public GameObject death;

    // Start is called before the first frame update
    void Start()
    {
        health=FindObjectOfType<healthmanager>();
        MstartingPos = transform.position;
        mTargetPos = mtarget.position;
        mTargetPos2 = mtarget2.position;
        mTimer = 0.0001f;
        forward = true;
        cam = FindObjectOfType<CameraController>();
        manager = FindObjectOfType<LevelManager>();

    }

    // Update is called once per frame
    void Update()
    {
        // Each frame Lerps a fixed share of the remaining distance, about 3.4% at 60 fps with
        // TravelTime 0.5, because mTimer is put back after the step.
        if(forward){
            transform.localScale = new Vector2(0.3f, 0.3f);
            mTimer+=Time.deltaTime;
            MstartingPos = transform.position;
            transform.position= Vector3.Lerp(MstartingPos,mTargetPos,mTimer/TravelTime);
            mTimer-=Time.deltaTime;
        }
        if(!forward){
            transform.localScale = new Vector2(-0.3f, 0.3f);
            mTimer+=Time.deltaTime;
            MstartingPos = transform.position;
            transform.position= Vector3.Lerp(MstartingPos,mTargetPos2,mTimer/TravelTime);
            mTimer-=Time.deltaTime;
        }
    }
    public void OnTriggerEnter2D(Collider2D other) {
        if(other.tag=="pos1"){
            forward=false;
        }
        if(other.tag=="pos2"){
            forward=true;
        }
        if(other.tag=="orbs"){
            Instantiate(death, transform.position, Quaternion.identity);
            // Destroy is deferred to the end of the frame, so the score calls below still run.
            Destroy(gameObject);
            manager.playerkills(1);
            manager.playerPoints(20);
            
        }  
        // A hotrode hit kills it too, with a camera shake.
        if(other.tag=="hotrode"){ 
            Instantiate(death, transform.position, Quaternion.identity);
            manager.playerkills(1);
            manager.playerPoints(20);
            cam.ShakeCamera(0.2f,1f);
            Destroy(gameObject);
        }
    }

    /// <summary>
    /// Damage is dealt on exit rather than entry, so a single pass through costs health once, as
    /// the player leaves.
    /// </summary>
    public void OnTriggerExit2D(Collider2D other) {
        if(other.tag=="Player"){ 
            Debug.Log("WAAAMMM");
            
            health.decreaseHealth();
            enemy_push.SetActive(true);

            // Each exit starts its own 3 s timer by name, so overlapping timers can hide
            // enemy_push early.
            StartCoroutine("turnoff_shield");
            
        }
    }

    public IEnumerator turnoff_shield(){
        yield return new WaitForSeconds(3f);
        enemy_push.SetActive(false);
    }
}
