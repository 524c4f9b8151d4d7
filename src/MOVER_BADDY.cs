/*
 * Moves an enemy between two target points, flipping its sprite to match the direction. Triggers
 * tagged pos1 and pos2 reverse it, and bomb hits are counted. While attacking is true it heads
 * only to the second target and shows BLOCKER. After more than 10 bomb hits it hides cleanup and
 * spawns explosions.
 */
using UnityEngine;

public class MOVER_BADDY : MonoBehaviour {

    public Transform mtarget;
    public Transform mtarget2;
    public GameObject explosion;
    public GameObject BLOCKER; 
    public GameObject cleanup;

    private Vector3 MstartingPos;
    private Vector3 MstartingPos1;
    private Vector3 mTargetPos;
    private Vector3 mTargetPos2;
    private float mTimer;

    public float TravelTime = 0.5f;
    public bool forward;
    public bool attacking;
    int hits;
    // Use this for initialization
    void Start () {

        MstartingPos = transform.position;
        mTargetPos = mtarget.position;
        mTargetPos2 = mtarget2.position;
        // mTimer is raised by the frame time before each Lerp and lowered right after, so it stays
        // at 0.0001. Each frame therefore moves (0.0001 + deltaTime) / TravelTime of the remaining
        // distance: about 3.3% at 60 fps with TravelTime 0.5, an easing that slows near the
        // target.
        mTimer = 0.0001f;
        forward = true;
       


    }
	
	// Update is called once per frame
	void Update () {
      
        // This is checked every frame, so from the eleventh bomb hit onward an explosion spawns on
        // each frame.
        if(hits > 10)
        {
            cleanup.SetActive(false);
            Instantiate(explosion, transform.position, Quaternion.identity);

        }
            if (attacking == false)
        {
            
            if (forward)
            {
                transform.localScale = new Vector2(-1f, 1f);
                mTimer += Time.deltaTime;
                MstartingPos = transform.position;
                transform.position = Vector3.Lerp(MstartingPos, mTargetPos, mTimer / TravelTime);


                mTimer -= Time.deltaTime;

            }

            if (!forward)
            {
                transform.localScale = new Vector2(1f, 1f);
                mTimer += Time.deltaTime;
                MstartingPos = transform.position;
                transform.position = Vector3.Lerp(MstartingPos, mTargetPos2, mTimer / TravelTime);

                mTimer -= Time.deltaTime;
            }

        }
        // The forward flag is ignored while attacking, so pos markers no longer change the
        // heading.
        if(attacking == true)
        {
            BLOCKER.SetActive(true);
            transform.localScale = new Vector2(1f, 1f);
            mTimer += Time.deltaTime;
            MstartingPos = transform.position;
            transform.position = Vector3.Lerp(MstartingPos, mTargetPos2, mTimer / TravelTime);

            mTimer -= Time.deltaTime;
        }
	}

    private void OnTriggerEnter2D(Collider2D other)
    {
        // Touching the pos1 or pos2 trigger reverses the patrol direction.
        if (other.tag == "pos1")
        {
            forward = false;
        }
        if (other.tag == "pos2")
        {
            forward = true;
        }
        if (other.tag == "bomb")
        {
            Instantiate(explosion, transform.position, Quaternion.identity);
            hits += 1;
        }

    }

}
