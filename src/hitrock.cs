using UnityEngine;

public class hitrock : MonoBehaviour
{   
   public AudioSource STONE;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter2D(Collider2D other)
    {
       if(other.tag == "rock")
        {
            // Stopping first makes a repeated hit restart the sound from the beginning instead of
            // being ignored.
            if (STONE.isPlaying)
            {
                STONE.Stop();
                STONE.Play();
            }
            else
            {
            STONE.Play();
            }
        }
    }
}
