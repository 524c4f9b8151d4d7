/*
 * When the player enters the trigger, spawns the noise object, passes 1000 to the
 * PlayerController's add_to_orbs, and deactivates itself so it is collected once.
 */
using UnityEngine;

public class give_power : MonoBehaviour {

    PlayerController controler;

    public GameObject noise;

    int orbs = 1000;

    // Use this for initialization
    void Start () {

        controler = FindObjectOfType<PlayerController>();


    }
	
	// Update is called once per frame
	void Update () {
		
	}
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            Instantiate(noise, transform.position, Quaternion.identity);
            controler.add_to_orbs(orbs); 
            Debug.Log("got shooters");
            gameObject.SetActive(false);
        }
    }
}
