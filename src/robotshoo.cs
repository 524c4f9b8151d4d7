/*
 * Fires a bullet prefab from bulletPoint every shotdelay seconds while isattacking is true;
 * mster_controller turns isattacking off during its reload.
 */
using UnityEngine;

public class robotshoo : MonoBehaviour
{
    public GameObject bullet;
    public Transform bulletPoint;
    public float shotdelay;
    private float shotCounter;
    public GameObject cannon;
    private Animator anim;
    public AudioSource noise;

    //========= CONTROL
    public bool isattacking;

    void Start()
    {
        anim = GetComponent<Animator>();
        isattacking = true;
    }

    void Update()
    {
        if (isattacking)
        {
            shotCounter -= Time.deltaTime;
            // shotCounter starts at zero, so the first shot fires on the first attacking frame.
            if (shotCounter <= 0)
            {
                noise.Play();
                Instantiate(bullet, bulletPoint.position, bulletPoint.rotation);
                shotCounter = shotdelay;
            }
        }
    }
}
