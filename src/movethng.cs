/*
 * An enemy that shuttles between two target points, flips to face its direction, and reverses on
 * pos1 and pos2 tags. Touching the player costs two health steps. Being hit by an orbs or hotrode
 * collider scores one kill and 20 points, spawns the explosion prefab and destroys the enemy.
 */
using UnityEngine;

public class movethng : MonoBehaviour
{

    public Transform mtarget;
    public Transform mtarget2;
    public GameObject explosion;
    Vector3 MstartingPos;
    Vector3 MstartingPos1;
    Vector3 mTargetPos;
    Vector3 mTargetPos2;
    float mTimer;
    public float TravelTime = .5f;
    public bool forward;
    LevelManager manager;
    healthmanager playerhealth;
    // Start is called before the first frame update
    void Start()
    {
        MstartingPos = transform.position;

        manager = FindObjectOfType<LevelManager>();
        playerhealth = FindObjectOfType<healthmanager>();
        mTargetPos = mtarget.position;
        mTargetPos2 = mtarget2.position;
        mTimer = .0001f;
        forward = true;
    }

    // Update is called once per frame
    void Update()
    {
        if(forward == true)
        {
            transform.localScale = new Vector2(.5f, .5f);
            mTimer += Time.deltaTime;
            MstartingPos = this.transform.position;
            // t is (mTimer + deltaTime) / TravelTime measured from the current position, so the
            // enemy covers a fixed share of the remaining gap each frame. Vector3.Lerp clamps t to
            // 1 if a frame is longer than TravelTime.
            this.transform.position = Vector3.Lerp(MstartingPos, mTargetPos, mTimer / TravelTime);
            mTimer -= Time.deltaTime;
        }


        if (forward == false)
        {
            transform.localScale = new Vector2(-.5f, .5f);
            mTimer += Time.deltaTime;
            MstartingPos = this.transform.position;
            this.transform.position = Vector3.Lerp(MstartingPos, mTargetPos2, mTimer / TravelTime);
            mTimer -= Time.deltaTime;
        }
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "pos1")
        {
            forward = false;
        }
        if (other.tag == "pos2")
        {
            forward = true;
        }
        if (other.tag == "Player")
        {
            // Two calls, so each contact removes two units of health.
            playerhealth.decreaseHealth();
            playerhealth.decreaseHealth();
        }
        if (other.tag == "orbs")
        {
            manager.playerkills(1);
            manager.playerPoints(20);
            Instantiate(explosion, transform.position, Quaternion.identity);
            Destroy(this.gameObject);
        }
        if (other.tag == "hotrode")
        {
            Instantiate(explosion, transform.position, Quaternion.identity);
            manager.playerkills(1);
            manager.playerPoints(20);
            Destroy(this.gameObject);
        }
    }
}
