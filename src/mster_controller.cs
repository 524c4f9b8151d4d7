/*
 * Runs a robot's health, reload and death. Triggers from objects tagged "orbs" add to a hit count,
 * and every eleven hits cost 10 life. The first hit starts a two-second reload, which stops the
 * robotshoo firing and the gun's Animator. Once life falls below zero or candie is set, the death
 * effects spawn, the health canvas hides, and the object is destroyed two seconds later.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;

public class mster_controller : MonoBehaviour
{
    //======= REGULAR VARIABLES
    private Animator anim;
    //GUN=======
    public GameObject gun;
    public bool isshooting = false;
    public bool isreloading = false;


    public GameObject explosion;
    private robotshoo shooter;
    public Text robohealth;
    public GameObject frags;
    public GameObject death_explosion;
    public GameObject death_explosion1;
    public GameObject canvas_k;
    public GameObject thecannon;
    public bool candie = false;
    public AudioSource noise;
    //======= HEALTH
    public int life = 100;
    /// <summary>
    /// Counts orb hits since the last loss of life; Update clears it once it passes 10.
    /// </summary>
    private int hits = 0;
    /// <summary>
    /// Lets only one DAMAGE coroutine run at a time; DAMAGE sets it back to true when it ends.
    /// </summary>
    private bool hasnt_been_hit = true;
    private bool hasnt_died = true;

    void Start()
    {
        anim = GetComponent<Animator>();
        // Takes the first robotshoo found in the scene, which need not sit on this object; Update
        // then writes its isattacking every frame.
        shooter = FindObjectOfType<robotshoo>();
        robohealth.text = "^-^" + life;
        canvas_k.SetActive(true);
    }
    
    void Update()
    {
        robohealth.text = "^-^" + life;
        // This runs every frame, so the shooter's isattacking always follows isreloading, and any
        // other write to it is overwritten.
        if (isreloading)
        {
            anim.SetBool("reload", true);
            shooter.isattacking = false;
            gun.GetComponent<Animator>().enabled = false;
        }
        else
        {
            shooter.isattacking = true;
            anim.SetBool("reload", false);
            gun.GetComponent<Animator>().enabled = true;
        }

        if (candie && hasnt_died)
        {
            life = -10;
            Instantiate(frags, transform.position, Quaternion.identity);
            Instantiate(death_explosion, transform.position, Quaternion.identity);
            Instantiate(death_explosion1, thecannon.transform.position, Quaternion.identity);
            canvas_k.SetActive(false);
            StartCoroutine("destroBODY");
        }
        // For example, the eleventh orb hit makes hits 11, so life drops from 100 to 90 and hits
        // restarts at 0.
        if (hits > 10)
        {
            hits = 0;
            life -= 10;
            robohealth.text = "^-^" + life;
        }
        // The death sequence runs once; a frame with candie set also runs the block above.
        if (life < 0 && hasnt_died)
        {
            hasnt_died = false;
            noise.Play();
            Instantiate(frags, transform.position, Quaternion.identity);
            Instantiate(death_explosion, transform.position, Quaternion.identity);
            Instantiate(death_explosion1, thecannon.transform.position, Quaternion.identity);
            canvas_k.SetActive(false);
            StartCoroutine("destroBODY");
        }
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "orbs")
        {
            Instantiate(explosion, transform.position, Quaternion.identity);
            hits++;

            if (hasnt_been_hit)
            {
                // Hits that arrive during the two-second reload still count toward hits, but they
                // start no new reload.
                this.StartCoroutine("DAMAGE");
                hasnt_been_hit = false;
            } 
        }

    }
    //robot destroyto
    public IEnumerator destroBODY()
    {
        // The spawned death effects get two seconds before this object is destroyed.
        yield return new WaitForSeconds(2);
        Destroy(this.gameObject);
    }
    public IEnumerator DAMAGE()
    {
        isreloading = true;
        yield return new WaitForSeconds(2);
        isreloading = false;
        hasnt_been_hit = true;
    }
}
