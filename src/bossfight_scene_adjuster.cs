using UnityEngine;

public class bossfight_scene_adjuster : MonoBehaviour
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
    /// Widens the camera's look-ahead while the player is inside; leaving this trigger restores it.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "Player")
        {
            cam.BOSSFIGHT = true;


        }
    }

    private void OnTriggerExit2D(Collider2D other)
    {
        if(other.tag == "Player")
        {
cam.BOSSFIGHT = false;

        }
    }
}
