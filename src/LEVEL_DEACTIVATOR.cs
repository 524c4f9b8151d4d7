using UnityEngine;

/// <summary>
/// On player entry, destroys the assigned object and this trigger.
/// </summary>
public class LEVEL_DEACTIVATOR : MonoBehaviour {

    public GameObject moose;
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
            Destroy(moose);
            Destroy(gameObject);
        }
    }
}
