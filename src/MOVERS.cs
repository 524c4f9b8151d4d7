/*
 * Slides the object back and forth between two target points, reversing direction when its trigger
 * meets a collider tagged "pos1" or "pos2". Both target positions are captured once in Start.
 */
using UnityEngine;

public class MOVERS : MonoBehaviour
{
    public Transform mtarget;
    public Transform mtarget2;
    public float TravelTime = 0.5f;
    Vector3 MstartingPos, MstartingPos1;
    Vector3 mTargetPos;
    Vector3 mTargetPos2;
    float mTimer;
    public bool forward ;

    // Start is called before the first frame update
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

    LevelManager manager;
    healthmanager  playerhealth;
    // Update is called once per frame
    void Update()
    {
      
            if (forward == true)
            {
                // mTimer is raised and lowered by the same delta each frame, so it stays at
                // 0.0001. With the default TravelTime of 0.5, each frame moves the object 0.0002
                // of the remaining distance, an eased approach that slows as it nears the target.
                mTimer += Time.deltaTime;
                MstartingPos = transform.position;
                transform.position = Vector3.Lerp(MstartingPos, mTargetPos, mTimer / TravelTime);
                mTimer -= Time.deltaTime;
            }
            if (forward != true)
            {
                mTimer += Time.deltaTime;
                MstartingPos = transform.position;
                transform.position = Vector3.Lerp(MstartingPos, mTargetPos2, mTimer / TravelTime);
                mTimer -= Time.deltaTime;

            }
    }

    private void OnTriggerEnter2D(Collider2D other)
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
