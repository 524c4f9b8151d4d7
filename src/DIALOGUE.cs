/*
 * Shows at most one of four GameObjects, picked by nummber and reapplied every frame, and destroys
 * its own object when nummber is 5.
 */
using UnityEngine;

public class DIALOGUE : MonoBehaviour {

    public GameObject ONE;
    public GameObject TWO;
    public GameObject THREE;
    public GameObject FOUR;
    /// <summary>
    /// Values 1 to 4 show ONE to FOUR. 5 hides all four and then destroys this object. Any other
    /// value hides all four.
    /// </summary>
    public int nummber;
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Each block's else hides only its own object. For nummber 3, ONE and TWO are hidden,
		// THREE is shown and FOUR is hidden.
		if(nummber == 1)
        {
            ONE.SetActive(true);
            TWO.SetActive(false);
            THREE.SetActive(false);
            FOUR.SetActive(false);
        }
        else
        {
            ONE.SetActive(false);
        }
        if (nummber == 2)
        {
            ONE.SetActive(false);
            TWO.SetActive(true);
            THREE.SetActive(false);
            FOUR.SetActive(false);
        }
        else
        {
            TWO.SetActive(false);
        }
        if (nummber == 3)
        {
            ONE.SetActive(false);
            TWO.SetActive(false);
            THREE.SetActive(true);
            FOUR.SetActive(false);
        }
        else
        {
            THREE.SetActive(false);
        }
        if (nummber == 4)
        {
            ONE.SetActive(false);
            TWO.SetActive(false);
            THREE.SetActive(false);
            FOUR.SetActive(true);
        }
        else
        {
            FOUR.SetActive(false);
        }
        if (nummber == 5)
        {
            Destroy(gameObject);
        }

    }
}
