using UnityEngine;

public class DEACTIVATOR_UNI : MonoBehaviour
{
    public GameObject moose;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Counterpart to the activator: the player entering hides the referenced object.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other) {
        if(other.tag=="Player"){
            moose.SetActive(false);
        }
    }
}
