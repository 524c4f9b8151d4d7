/*
 * Moves this object back and forth between two target points and mirrors its x scale to match the
 * direction. Touching a pos1-tagged collider sends it toward mtarget2, and a pos2-tagged one sends
 * it back toward mtarget.
 */
using UnityEngine;

public class ground_mover : MonoBehaviour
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
        mTimer = .0001f;
        forward = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (forward == true)
        {
            transform.localScale = new Vector2(2.134842f, 1.476115f);
            mTimer += Time.deltaTime;
            MstartingPos = this.transform.position;
            // Adding and then removing deltaTime keeps mTimer near its starting value, so each
            // frame covers a fixed share of the remaining gap. With 0.016 s frames and a
            // TravelTime of 0.5, t is about 0.032, so the object eases in without reaching the
            // target on its own.
            this.transform.position = Vector3.Lerp(MstartingPos, mTargetPos, mTimer / TravelTime);
            mTimer -= Time.deltaTime;
        }


        if (forward == false)
        {
            transform.localScale = new Vector2(-2.134842f, 1.476115f);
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
    }
}
