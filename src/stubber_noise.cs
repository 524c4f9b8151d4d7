using UnityEngine;

public class stubber_noise : MonoBehaviour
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
        if (other.tag == "stabber" || other.tag == "enemymover")
        {
            // Stop then Play restarts the clip, so a stabber or enemymover hit always sounds.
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
