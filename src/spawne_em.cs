using UnityEngine;

/// <summary>
/// Entering this zone activates the assigned spawner object.
/// </summary>
public class spawne_em : MonoBehaviour {

    public GameObject spawner;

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
           
            spawner.SetActive(true);
        }
    }
}
