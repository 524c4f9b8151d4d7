using UnityEngine;

public class endscene_adjuster : MonoBehaviour
{
    private CameraController cam;
    // Start is called before the first frame update
    void Start()
    {
        cam = FindObjectOfType<CameraController>();
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Also pulls the camera back to z = -16 while the player is inside; exiting restores the
    /// normal distance and offset.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "Player")
        {
           cam.boss_distance_adjuster = true;
           cam.BOSSFIGHT = true;


        }
    }

    private void OnTriggerExit2D(Collider2D other)
    {
        if(other.tag == "Player")
        {
           cam.boss_distance_adjuster = false;
           cam.BOSSFIGHT = false;

        }
    }
}
