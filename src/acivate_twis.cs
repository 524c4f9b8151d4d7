using UnityEngine;

/// <summary>
/// Spawns the bird at the marker on the player's first entry and then removes the trigger.
/// </summary>
public class acivate_twis : MonoBehaviour {
    public GameObject point;
    public GameObject twis;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
          Instantiate(twis, point.transform.position, Quaternion.identity) ;
            // Destroying the trigger prevents a second bird from being spawned.
            Destroy(gameObject); 
        }
    }
}
