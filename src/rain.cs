/*
 * Every frame, spawns one copy of each of six assigned objects at this position. At 60 frames per
 * second that is 360 new objects each second while enabled.
 */
using UnityEngine;

public class rain : MonoBehaviour {

    public GameObject RAINMAN;
    public GameObject RAINMAN1;
    public GameObject RAINMAN2;
    public GameObject RAINMAN3;
    public GameObject RAINMAN4;
    public GameObject RAINMAN5;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

        // All six appear at the same point with identity rotation.
        Instantiate(RAINMAN, transform.position, Quaternion.identity);
        Instantiate(RAINMAN1, transform.position, Quaternion.identity);
        Instantiate(RAINMAN2, transform.position, Quaternion.identity);
        Instantiate(RAINMAN3, transform.position, Quaternion.identity);
        Instantiate(RAINMAN4, transform.position, Quaternion.identity);
        Instantiate(RAINMAN5, transform.position, Quaternion.identity);
    }
}
