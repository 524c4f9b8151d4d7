using UnityEngine;

public class sound_controller : MonoBehaviour
{
    private sawmover saw;

    // Start is called before the first frame update
    void Start()
    {
        // Controls only the first sawmover found in the scene.
        saw=FindObjectOfType<sawmover>();

    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Sound plays while the player is inside this zone.
    /// </summary>
    public void OnTriggerEnter2D(Collider2D other) {
        if(other.tag=="Player"){
            saw.canPlay=true;
            }
    }
    private void OnTriggerExit2D(Collider2D other) {
    if(other.tag=="Player"){
            saw.canPlay=false;
            }
    }

    
}
