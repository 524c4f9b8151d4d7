using UnityEngine;

public class ground_enemy_bomb_spawner : MonoBehaviour
{
    public GameObject bullet;
    public Transform bulletPoint;

    public float shotdelay;
    float shotCounter;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // The first bomb spawns immediately, then one every shotdelay seconds.
        shotCounter -= Time.deltaTime;
		if(shotCounter <= 0)
		{
			Instantiate(bullet, bulletPoint.position,bulletPoint.rotation);
            shotCounter = shotdelay;
        }
    }
}
