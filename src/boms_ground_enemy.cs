/*
 * Patrols a ground enemy between two points captured at Start, reversing at pos1 and pos2
 * triggers. Touching the player costs the player health and shows enemy_push for three seconds
 * through a coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class boms_ground_enemy : MonoBehaviour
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
    

    // Start is called before the first frame update
    void Start()
    {
        health=FindObjectOfType<healthmanager>();
        MstartingPos = transform.position;
        mTargetPos = mtarget.position;
        mTargetPos2 = mtarget2.position;
        mTimer = 0.0001f;
        forward = true;
    }

    // Update is called once per frame
    void Update()
    {
        // Each frame moves a fixed share of the remaining distance, about 3.4% at 60 fps with
        // TravelTime 0.5, because mTimer is put back after the Lerp.
        if(forward){
            transform.localScale = new Vector2(0.3f, 0.3f);
            mTimer+=Time.deltaTime;
            MstartingPos = transform.position;
            transform.position= Vector3.Lerp(MstartingPos,mTargetPos,mTimer/TravelTime);
            mTimer-=Time.deltaTime;
        }
        if(!forward){
            // Mirrors the sprite horizontally for the return leg.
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
        }
        if(other.tag=="Player"){ 
            Debug.Log("WAAAMMM");
            
            health.decreaseHealth();
            enemy_push.SetActive(true);
            // Started by name, which must match turnoff_shield. Each contact starts its own timer,
            // so an earlier timer can hide enemy_push before a later contact's 3 s are up.
            StartCoroutine("turnoff_shield");
            
        }
    }

    public IEnumerator turnoff_shield(){
        yield return new WaitForSeconds(3f);
        enemy_push.SetActive(false);
    }
}
