using UnityEngine;

/// <summary>
/// When a meany enters this zone, the bird is told to attack.
/// </summary>
public class killmeany : MonoBehaviour {

    twis twi;

	// Use this for initialization
	void Start () {
        // Bound once at Start, so a bird spawned later leaves this null.
        twi = FindObjectOfType<twis>();



    }
	
	// Update is called once per frame
	void Update () {
		
	}
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "meany")
        {
            twi.attacking = true;
        }
    }

}
