/*
 * Counts orbs-tagged hits, adding a kill and 20 points in the LevelManager for each, and plays a
 * sound on touching ground. Past 200 hits it plays the scream, hides legs1, spawns an explosion
 * and calls add(1) on spider_death_cleanup.
 */
using UnityEngine;

public class leghits : MonoBehaviour {

    public GameObject legs1;
    int hits;
    LevelManager manager;
    public GameObject explosion;
    spider_death_cleanup cleaner;
    public AudioSource noise;
    public AudioSource scream; 
    // Use this for initialization
    void Start () {
        manager = FindObjectOfType<LevelManager>();
        cleaner = FindObjectOfType<spider_death_cleanup>();

    }
	
	// Update is called once per frame
	void Update () {
        // This is checked every frame, so from hit 201 onward these steps repeat on each frame.
        if(hits > 200)
        {
            scream.Play();
            legs1.SetActive(false);
            Instantiate(explosion, transform.position, Quaternion.identity);
            cleaner.add(1); 
        }
		
	}

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "orbs")
        {
            manager.playerkills(1);
            manager.playerPoints(20);
            hits += 1;
            Debug.Log("wam");
            Instantiate(explosion, transform.position, Quaternion.identity);
        }
        if(other.tag == "ground")
        {
            noise.Play();
        }
    }
}
