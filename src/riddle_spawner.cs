using UnityEngine;

public class riddle_spawner : MonoBehaviour
{
    public GameObject riddle_object;
    // Start is called before the first frame update
    void Start()
    {
        // Hidden at start and shown only while the Player is inside the trigger.
        riddle_object.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            riddle_object.SetActive(true);
        }
    }
    void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            riddle_object.SetActive(false);
        }
    }
}
