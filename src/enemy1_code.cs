/*
 * Patrols between two points until enemydetected is set from outside. It then plays the attack
 * animation, faces the way lookto gives and drives its local position from another object's
 * height. Contact with the player shows the pusher object for 0.3 s.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class enemy1_code : MonoBehaviour
{
    public Transform mtarget;
    public Transform mtarget2;
    public float TravelTime = 0.5f;
    public GameObject pusher;
    Vector3 MstartingPos;
    Vector3 MstartingPos1;
    Vector3 mTargetPos;
    Vector3 mTargetPos2;
    private float mTimer;
    public bool forward;

    public bool enemydetected;
    public Animator enemy_animator;
    public GameObject me;

    public float rotationSpeed;

    private Quaternion rotationToTarget;

    private Vector3 dir;

    public bool lookto;

    // Start is called before the first frame update
    void Start()
    {
        MstartingPos = transform.position;
        mTargetPos = mtarget.position;
        mTargetPos2 = mtarget2.position;
        mTimer = 0.0001f;
        forward = true;
    }

    // Update is called once per frame
    void Update()
    {
        // Nothing in this class clears enemydetected, so once it is set the patrol branch stops
        // running.
        if(enemydetected){
            enemy_animator.SetBool("isAttacking", true);
            if(lookto){
                transform.localScale = new Vector2(0.5f, 0.5f);
            }
            if(!lookto){
                transform.localScale = new Vector2(-0.5f, 0.5f);
            }
            // Sets local x to 0 and local y to me's world y times 20 times the frame time, so the
            // result depends on frame rate: a y of 2 at 60 fps gives about 0.67.
            transform.localPosition = new Vector2(0,(me.transform.position.y *20)*Time.deltaTime);
        }
        else{
        if(forward){
            transform.localScale = new Vector2(0.5f, 0.5f);
            mTimer+=Time.deltaTime;
            MstartingPos = transform.position;
            // The Lerp covers (0.0001 + delta) / TravelTime of the remaining gap, since mTimer is
            // put back afterwards.
            transform.position= Vector3.Lerp(MstartingPos,mTargetPos,mTimer/TravelTime);
            mTimer-=Time.deltaTime;
        }
        if(!forward){
            transform.localScale = new Vector2(-0.5f, 0.5f);
            mTimer+=Time.deltaTime;
            MstartingPos = transform.position;
            transform.position= Vector3.Lerp(MstartingPos,mTargetPos2,mTimer/TravelTime);
            mTimer-=Time.deltaTime;
        }}
    }
    private void OnTriggerEnter2D(Collider2D other) {
        if(other.tag=="pos1"){
            forward=false;
        }
        if(other.tag=="pos2"){
            forward=true;
        }
        if(other.tag=="orbs"){ 
        }
        if(other.tag=="Player"){
            pusher.SetActive(true);
            // Started by name; repeated contacts run overlapping timers, and whichever ends first
            // hides the pusher.
            StartCoroutine("pusher_deactivate");
        }
    }

    public IEnumerator pusher_deactivate(){
        yield return new WaitForSeconds(.3f);
         pusher.SetActive(false);
    }
}
