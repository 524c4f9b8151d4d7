using UnityEngine;

public class Audio_manager : MonoBehaviour
{
    public AudioSource explosion_sound;
    // Start is called before the first frame update
    void Start()
    {


    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Restarts the clip from the beginning if it is already playing, so back-to-back explosions
    /// each sound in full.
    /// </summary>
    public void play_sound_explosion()
    {
        if (explosion_sound.isPlaying)
        {
            explosion_sound.Stop();
            explosion_sound.Play();
        }
        else{
            explosion_sound.Play();
        }

    }

}
