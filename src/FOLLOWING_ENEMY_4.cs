/*
 * Moves an enemy back and forth between two points, reversing at triggers tagged pos1 and pos2.
 * Whenever attacking is set from outside, it switches to a second pair of points, a shorter travel
 * time and an attack animation. A hotrode hit scores a kill and hides it.
 */
using UnityEngine;

public class FOLLOWING_ENEMY_4 : MonoBehaviour
{
    public GameObject PUSHER;
    public GameObject explosion;
    public GameObject body;
    private Animator anim;

    public Transform mtarget;
    public Transform mtarget2;
    public Transform mtarget__;
    public Transform mtarget2__;

    Vector3 MstartingPos;
    Vector3 MstartingPos1;
    Vector3 mTargetPos;
    Vector3 mTargetPos2;
    private float mTimer;
    public float TravelTime = 0.5f;
    public float next_traveltime = 0.25f;
    private LevelManager manager;
    public bool forward;
    public bool attacking;

    // Start is called before the first frame update
    void Start()
    {
        anim=GetComponent<Animator>();

        MstartingPos = transform.position;
        manager = FindObjectOfType<LevelManager>();

        mTargetPos = mtarget__.position;
        mTargetPos2 = mtarget2__.position;
        mTimer = 0.0001f;
        forward = true;
    }

    // Update is called once per frame
    void Update()
    {
        // Re-read every frame, so moving the target transforms or changing attacking takes effect
        // at once; the patrol targets and 0.5 s return as soon as attacking is false.
        if(attacking){
            mTargetPos = mtarget.position;
        mTargetPos2 = mtarget2.position;
        anim.SetBool("attacking", true);
        TravelTime = next_traveltime;
        }
        else{
            mTargetPos = mtarget__.position;
            mTargetPos2 = mtarget2__.position;
            anim.SetBool("attacking", false);
            TravelTime = 0.5f;
        }
        



        if(forward){
            

            transform.localScale = new Vector2(0.32f, 0.37f);
            // mTimer is raised and lowered by the same delta, so it stays at 0.0001 and each frame
            // covers (0.0001 + delta) / TravelTime of the remaining gap: at 60 fps that is about
            // 3.4% for 0.5 s and 6.7% for 0.25 s. The motion eases in and never quite arrives, so
            // only the pos1/pos2 triggers turn it.
            mTimer+=Time.deltaTime;
            MstartingPos = transform.position;
            transform.position= Vector3.Lerp(MstartingPos,mTargetPos,mTimer/TravelTime);
            mTimer-=Time.deltaTime;
        }
        if(!forward){
            // Negative y flips the sprite vertically for the return leg.
            transform.localScale = new Vector2(0.32f, -0.37f);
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
        if(other.tag=="orbs"){ 
        }
        // Awards a kill and hides the body, the pusher and this object, so a later hit scores nothing.
        if(other.tag == "hotrode"){
            manager.playerkills(1);
            manager.playerPoints(20);
            Instantiate(explosion, transform.position, Quaternion.identity);
            PUSHER.SetActive(false);
            body.SetActive(false);
            gameObject.SetActive(false);

        }
    }
}
