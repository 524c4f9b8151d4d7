using UnityEngine;

/// <summary>
/// Spawns one copy of Object and then switches itself off. If it is activated again, Start runs
/// only once, so it does not spawn again.
/// </summary>
public class SPAWNER : MonoBehaviour {

    public GameObject Object;


    // Use this for initialization
    void Start () {
		Instantiate(Object, transform.position, Quaternion.identity);
        gameObject.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
