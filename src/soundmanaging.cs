using UnityEngine;

public class soundmanaging : MonoBehaviour
{   
    public GameObject music1_deactivate;
    public GameObject music2_activate;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Player entry swaps the music. Leaving does not swap it back.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            music1_deactivate.SetActive(false);
            music2_activate.SetActive(true);
        }
    }

}
