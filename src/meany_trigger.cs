using UnityEngine;

/// <summary>
/// Entering this zone switches the meany on to attack.
/// </summary>
public class meany_trigger : MonoBehaviour {

    meany enemy;


    // Use this for initialization
    void Start () {
        // Only one meany is bound; with several in the scene, only the one found here is affected.
        enemy = FindObjectOfType<meany>();
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            enemy.attacking = true;
        }
    }

}
