using UnityEngine;

/// <summary>
/// Pickup that starts the player's rage mode once and then hides itself.
/// </summary>
public class POWER_UP : MonoBehaviour {

    PlayerController player;

    // Use this for initialization
    void Start () {
        player = FindObjectOfType<PlayerController>();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "Player")
        {
            player.START_RAGE();
            gameObject.SetActive(false); 
        }

    }

}
