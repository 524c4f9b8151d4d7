/*
 * Runs an enemy that patrols between two target points in IDLE. Whenever attacking is true, set by
 * another script, it is put in FIGHT and flies at the Player-tagged object at 7 units per second
 * with its attack animation. Touching the player costs four health, and touching a twis-tagged
 * collider removes it. An orbs hit scores a kill and 20 points before destroying it. Each of these
 * three contacts spawns an explosion and a bird sound.
 */
using UnityEngine.SceneManagement;
using UnityEngine;

public class meany : MonoBehaviour {

    /// <summary>
    /// Public, so the inspector sets the starting state. Update overrides it with FIGHT whenever
    /// attacking is true.
    /// </summary>
    public EnemyState ActiveState;

    public Transform mtarget;
    public Transform mtarget2;
    public GameObject explosion;

    private Vector3 MstartingPos;
    private Vector3 MstartingPos1;
    private Vector3 mTargetPos;
    private Vector3 mTargetPos2;
    private float mTimer;
    public float TravelTime = 0.5f;
    public bool forward;
    private LevelManager manager;
    private Animator anim;
    private GameObject target;
    public float rotationSpeed;
    Quaternion rotationToTarget;
    Vector3 dir;
    Rigidbody2D rb;
    public bool attacking;
    private healthmanager playerhealth;
    public GameObject birdnoise;
    // Use this for initialization
    void Start()
    {
        MstartingPos = transform.position;
        manager = FindObjectOfType<LevelManager>();
        anim = GetComponent<Animator>();
        playerhealth = FindObjectOfType<healthmanager>();



        mTargetPos = mtarget.position;
        mTargetPos2 = mtarget2.position;
        // mTimer is raised and lowered around each Lerp, so it returns to 0.0001. Each frame moves
        // (0.0001 + deltaTime) / TravelTime of the remaining distance, about 3.3% at 60 fps with
        // TravelTime 0.5.
        mTimer = 0.0001f;
        forward = true;
        target = GameObject.FindWithTag("Player");
        // Retags itself as meany, the tag that twis searches for when hunting and that killmeany
        // checks.
        gameObject.tag = "meany";
        rb = GetComponent<Rigidbody2D>();
        attacking = false;


    }

    // Update is called once per frame
    void Update()
    {
        if(attacking == true)
        {
            ActiveState = EnemyState.FIGHT;
        }

        switch (ActiveState)
        {
            case (EnemyState.IDLE):

                if (forward)
                {
                    // The sign of the x scale faces the sprite toward its current target. The
                    // negative value mirrors it for the return leg.
                    transform.localScale = new Vector2(0.317f, 0.295f);
                    mTimer += Time.deltaTime;
                    MstartingPos = transform.position;
                    transform.position = Vector3.Lerp(MstartingPos, mTargetPos, mTimer / TravelTime);


                    mTimer -= Time.deltaTime;

                }

                if (!forward)
                {
                    transform.localScale = new Vector2(-0.317f, 0.295f);
                    mTimer += Time.deltaTime;
                    MstartingPos = transform.position;
                    transform.position = Vector3.Lerp(MstartingPos, mTargetPos2, mTimer / TravelTime);

                    mTimer -= Time.deltaTime;
                }
                
                
                Debug.Log("Entered ready");
                break;

            case (EnemyState.FIGHT):
                dir = (target.transform.position - transform.position).normalized;
                float angle = Mathf.Atan2(dir.y, dir.x) * Mathf.Rad2Deg;
                rotationToTarget = Quaternion.AngleAxis(angle, Vector3.forward);
                transform.rotation = Quaternion.Slerp(transform.rotation, rotationToTarget, Time.deltaTime * rotationSpeed);
                rb.velocity = new Vector2(dir.x * 7, dir.y * 7);
                anim.SetBool("attacking", true);
                

                break;
            default:
                Debug.Log("Entered chase state");
                break;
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
        if(other.tag == "Player")
        {


            Instantiate(explosion, transform.position, Quaternion.identity);
            Instantiate(birdnoise, transform.position, Quaternion.identity);

            // Four decreaseHealth calls make one contact cost four single damage steps.
            playerhealth.decreaseHealth();
            playerhealth.decreaseHealth();
            playerhealth.decreaseHealth();
            playerhealth.decreaseHealth();

            // The enemy is only deactivated here, while the orbs case below destroys it.
            gameObject.SetActive(false);

        }
        if(other.tag == "twis")
        {
            Instantiate(explosion, transform.position, Quaternion.identity);
            Instantiate(birdnoise, transform.position, Quaternion.identity);
            gameObject.SetActive(false);

        }
        if(other.tag == "orbs")
        {

            manager.playerkills(1);
            manager.playerPoints(20);
            Instantiate(explosion, transform.position, Quaternion.identity);
            Instantiate(birdnoise, transform.position, Quaternion.identity);
            Destroy(gameObject);
        }
       

    }
    /// <summary>
    /// IDLE patrols between the targets; FIGHT chases the player.
    /// </summary>
    public enum EnemyState
    {
        IDLE,
        FIGHT
    };

}
