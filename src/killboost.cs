using UnityEngine;

public class killboost : MonoBehaviour
{
    PlayerController player;
    // Start is called before the first frame update
    void Start()
    {
        player = FindObjectOfType<PlayerController>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Ends the player's rage mode and removes this pickup, so it works once.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            player.inRagemode = false;
            Destroy(gameObject);
        }
    }
}
