/*
 * Fires the bullet prefab from bulletPoint's position and rotation every shotdelay seconds while
 * isattacking is true, which Start sets.
 */
using UnityEngine;

public class shhooter : MonoBehaviour
{

    public GameObject bullet;
    public Transform bulletPoint;
    Animator anim;
    public float shotdelay;
    float shotCounter;
    public bool isattacking;


    // Use this for initialization
    void Start()
    {
        anim = GetComponent<Animator>();
        isattacking = true;
    }

    // Update is called once per frame
    void Update()
    {


        if (isattacking == true)
        {
            // shotCounter starts at 0, so the first shot fires on the first frame. With shotdelay
            // 2, the next follows about 2 seconds later.
            shotCounter -= Time.deltaTime;

            if (shotCounter <= 0)
            {
                Instantiate(bullet, bulletPoint.position, bulletPoint.rotation);
                shotCounter = shotdelay;

            }



        }
        if (isattacking == false)
        {

        }
    }
}
