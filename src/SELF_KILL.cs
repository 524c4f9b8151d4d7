using UnityEngine;

/// <summary>
/// Removes its object 3 seconds after it starts.
/// </summary>
public class SELF_KILL : MonoBehaviour {

    // Use this for initialization
    void Start () {

        Destroy(gameObject, 3);
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
