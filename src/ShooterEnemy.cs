/*
 * Drives an enemy through idle, ready and attack states chosen each frame from two public flags,
 * setting animator bools and spawning bullets at a fixed interval while attacking.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class ShooterEnemy : MonoBehaviour
{
    public float rotationSpeed;
    private Quaternion rotationToTarget;
    private Vector3 dir;
    private Animator anim;
    public enum EnemyState
    {
        IDLE,
        READY,
        ATTACK
    }
    public bool is_ready;
    public bool attack_time;
    public bool is_idle = true;

    public EnemyState ActiveState;

    public GameObject bullet;
    public Transform bulletPoint;
    public float shotdelay;
    private float shotCounter;

    void Start()
    {
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        if(is_ready)
        {
            ActiveState = EnemyState.READY;
        }

        // Checked after is_ready, so when both flags are set the enemy attacks.
        if(attack_time)
        {
            ActiveState = EnemyState.ATTACK;
        }

        switch(ActiveState)
        {
            case EnemyState.ATTACK:

            // shotCounter starts at zero, so the first bullet spawns on the first attacking frame;
            // with shotdelay 0.5, later ones follow about every half second.
            shotCounter -= Time.deltaTime;
            if(shotCounter <= 0)
            {
                Instantiate(bullet, bulletPoint.position, bulletPoint.rotation);
                shotCounter = shotdelay;
            }

            Debug.Log("attacking");
            break;

            case EnemyState.READY:

            Debug.Log("ready");
            anim.SetBool("isReady", true);
            StartCoroutine("spin_wait");
            break;

            default:

            Debug.Log("idle");
            break;
        }
    }

    /// <summary>
    /// Sets the attack animation flag one second after it starts but leaves ActiveState unchanged.
    /// </summary>
    public IEnumerator spin_wait()
    {
        yield return new WaitForSeconds(1f);
        anim.SetBool("isattacking", true);
    }

}
