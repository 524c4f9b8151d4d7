/*
 * Shuttles a pickup between two target points, facing right on the way to mtarget and mirrored on
 * the way to mtarget2. The pos1 and pos2 tags reverse it.
 */
using UnityEngine;

public class pickupspiner : MonoBehaviour
{
    public Transform mtarget;
    public Transform mtarget2;
    Vector3 MstartingPos;
    Vector3 MstartingPos1;
    Vector3 mTargetPos;
    Vector3 mTargetPos2;
    float mTimer;
    public float TravelTime = .5f;
    public bool forward;
    // Start is called before the first frame update
    void Start()
    {
        MstartingPos = transform.position;
        mTargetPos = mtarget.position;
        mTargetPos2 = mtarget2.position;
        // mTimer stays at this tiny value, since Update adds and removes the same deltaTime, so
        // TravelTime alone sets the pace.
        mTimer = .0001f;
        forward = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (forward == true)
        {
            transform.localScale = new Vector2(1, 1);
            mTimer += Time.deltaTime;
            MstartingPos = this.transform.position;
            // Each frame moves (0.0001 + deltaTime) / TravelTime of the remaining gap. At 60 fps
            // with a TravelTime of 0.5 that is about 3.4%, so the pickup slows near the target
            // until a trigger turns it.
            this.transform.position = Vector3.Lerp(MstartingPos, mTargetPos, mTimer / TravelTime);
            mTimer -= Time.deltaTime;
        }


        if (forward == false)
        {
            transform.localScale = new Vector2(-1, 1);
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
        if (other.tag == "orbs")
        {
        }
    }
}
