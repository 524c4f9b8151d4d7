/*
 * Drives a companion bird with three states. IDLE follows the twis_follow marker at 15 units per
 * second. FIGHT flies at a meany-tagged enemy while attacking is true. LEAVING stops the bird and
 * destroys it after 5 seconds. The player's twis_active flag stays true until a twis_deactivator
 * trigger clears it and sets TWISLEAVING. A meany contact starts endhunt, which later clears
 * attacking so the bird follows again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class twis : MonoBehaviour {

    public birdstate ActiveState;

    Animator anim;

    public GameObject target;
    private GameObject follow_marker;

    public float rotationSpeed;
    private PlayerController player; 

    Quaternion rotationToTarget;
    Vector3 dir;
    Rigidbody2D rb;
    
    public bool attacking;

    /// <summary>
    /// Cleared when the bird enters the twis_follow marker's trigger. Set again when it exits, or
    /// when endhunt runs.
    /// </summary>
    bool still_following;

    /// <summary>
    /// Set only by the twis_deactivator trigger. Once it is true, the next IDLE frame switches the
    /// bird to LEAVING.
    /// </summary>
    bool TWISLEAVING;

	// Use this for initialization
	void Start () {
        player = FindObjectOfType<PlayerController>(); 

        follow_marker = GameObject.FindWithTag("twis_follow");
        rb = GetComponent<Rigidbody2D>();
        attacking = false;
        still_following = true;
        anim = GetComponent<Animator>();

        player.twis_active = true;

    }
	
	// Update is called once per frame
	void Update () {
        // The attacking flag overrides the state every frame until the bird is LEAVING.
        if (attacking == true && ActiveState != birdstate.LEAVING)
        {
            ActiveState = birdstate.FIGHT;
        }
        if (attacking == false && ActiveState != birdstate.LEAVING)
        {
            ActiveState = birdstate.IDLE;
        }

        // Reasserted every frame until the deactivator sets the bird leaving.
        if (!TWISLEAVING)
        {
            player.twis_active = true;
        }



        switch (ActiveState)
        {
            case (birdstate.IDLE):


              

                
                if (!TWISLEAVING)
                {
                    if (still_following == true)
                    {

                        follow_marker = GameObject.FindWithTag("twis_follow");
                        dir = (follow_marker.transform.position - transform.position).normalized;
                        float angle1 = Mathf.Atan2(dir.y, dir.x) * Mathf.Rad2Deg;
                        rotationToTarget = Quaternion.AngleAxis(angle1, Vector3.forward);
                        transform.rotation = Quaternion.Slerp(transform.rotation, rotationToTarget, Time.deltaTime * rotationSpeed);
                        rb.velocity = new Vector2(dir.x * 15, dir.y * 15);
                        transform.localScale = new Vector2(-0.3f, 0.3f);
                        anim.SetBool("attacking", false);
                    }

                    // While inside the marker the physics body is off, so only the facing is kept
                    // here.
                    if (still_following == false)
                    {
                        transform.localScale = new Vector2(-0.3f, 0.3f);

                        rb.IsSleeping();

                    }

                }
                else
                {
                    ActiveState = birdstate.LEAVING;
                    // The LEAVING case starts a remove coroutine every frame too; the first one to
                    // finish destroys the bird after 5 seconds.
                    StartCoroutine("remove");
                    Debug.Log("stateeeeeeee");
                }
                Debug.Log("Entered ready");
                
                
                break;

            case (birdstate.FIGHT):
                // FIGHT needs a meany-tagged object to exist, since target is used without a
                // check.
                target = GameObject.FindGameObjectWithTag("meany");

                dir = (target.transform.position - transform.position).normalized;
                float angle = Mathf.Atan2(dir.y, dir.x) * Mathf.Rad2Deg;
                rotationToTarget = Quaternion.AngleAxis(angle, Vector3.forward);
                transform.rotation = Quaternion.Slerp(transform.rotation, rotationToTarget, Time.deltaTime * rotationSpeed);
                rb.velocity = new Vector2(dir.x * 15, dir.y * 15);
                anim.SetBool("attacking", true);




                break;
            // Keeps turning toward a meany but with zero velocity, so the bird hovers until remove
            // destroys it. A meany-tagged object must still exist.
            case (birdstate.LEAVING):
                target = GameObject.FindGameObjectWithTag("meany");
                dir = (target.transform.position - transform.position).normalized;
                float angle2 = Mathf.Atan2(dir.y, dir.x) * Mathf.Rad2Deg;
                rotationToTarget = Quaternion.AngleAxis(angle2, Vector3.forward);
                transform.rotation = Quaternion.Slerp(transform.rotation, rotationToTarget, Time.deltaTime * rotationSpeed);
                rb.velocity = new Vector2(dir.x * 0, dir.y * 0);
                StartCoroutine("remove");



                break;
            default:
                Debug.Log("Entered chase state");
                break;
        }
    }

    /// <summary>
    /// Waits 5 seconds, then destroys the bird.
    /// </summary>
    public IEnumerator remove()
    {
        yield return new WaitForSeconds(5);
        Destroy(transform.gameObject); 

    }

	void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "twis_follow")
        {
            still_following = false;
            // Freezes the body while the bird is at the marker. The exit handler below turns
            // simulation back on.
            rb.simulated = false;


            Debug.Log("boooooooooooooom");
                }

        if (other.tag == "meany")
        {
            // IDLE lasts only until the next Update, where attacking, still true, restores FIGHT.
            // endhunt clears attacking one second later to end the chase.
            StartCoroutine("endhunt");
            ActiveState = birdstate.IDLE;
        }
        if(other.tag == "twis_deactivator")
        {
            // Releases the player flag and stops Update from setting it again.
            player.twis_active = false;
            TWISLEAVING = true; 
            Debug.Log("twis deactivatorlllllllllllll");
        }
    }

    void OnTriggerExit2D (Collider2D other)
    {
        if (other.tag == "twis_follow")
        {
            still_following = true;
            rb.simulated = true;
            
        }
    }

    /// <summary>
    /// Runs one second after a meany contact. Clearing attacking returns the bird to IDLE
    /// following, unless another trigger sets attacking again.
    /// </summary>
    public IEnumerator endhunt()
    {
            yield return new WaitForSeconds(1);
        still_following = true;
            attacking = false;
        
    }

    public enum birdstate
    {
        IDLE,
        FIGHT,
        LEAVING
    };





}
