using UnityEngine;

/// <summary>
/// On first player entry, activates the assigned object and removes this trigger.
/// </summary>
public class ACTIVATOR_ROB0_ANDTEXT : MonoBehaviour {

    public GameObject moose;

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "Player")
        {
            moose.SetActive(true);
            Destroy(gameObject); 
        }
    }
}
