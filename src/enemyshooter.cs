using UnityEngine;

public class enemyshooter : MonoBehaviour
{
    public GameObject bullet;
    public Transform bulletPoint;
    public AudioSource noise;

    public float shotdelay;
    float shotCounter;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // shotCounter starts at zero, so the first shot fires on the first frame, then one shot
        // every shotdelay seconds.
        shotCounter -= Time.deltaTime;
		if(shotCounter <= 0)
		{
            noise.Play();
			Instantiate(bullet, bulletPoint.position,bulletPoint.rotation);
            shotCounter = shotdelay;
        }
    }
}
