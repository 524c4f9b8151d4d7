/*
 * Plays a door-open sound and tells the scene's LevelLoader to change its sprite when the player
 * enters the trigger. When the player leaves, it plays a close sound and calls backtoclosed. Each
 * sound is stopped before it is replayed, so a repeat entry restarts it from the beginning.
 */
using UnityEngine;

public class Exit_door_opener : MonoBehaviour
{
 public LevelLoader  MYLEVELOADER;
   public AudioSource sound_open_door;
    public AudioSource sound_close_door;
    // Start is called before the first frame update
    void Start()
    {
        MYLEVELOADER =  FindObjectOfType<LevelLoader>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
     
    
      private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {

            if (sound_open_door.isPlaying)
        {
            sound_open_door.Stop();
            sound_open_door.Play();
        }
        else{
            sound_open_door.Play();
        }

            MYLEVELOADER.changesprite();


        }
      

    }
    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Player")
        {

              if (sound_close_door.isPlaying)
        {
            sound_close_door.Stop();
            sound_close_door.Play();
        }
        else{
            sound_close_door.Play();
        }
MYLEVELOADER.backtoclosed();
        }
      

    }
}
