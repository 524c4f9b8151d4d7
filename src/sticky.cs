/*
 * Makes the player ride this object. On entering its trigger the player's transform is parented to
 * this object, and on exit it is returned to the scene root.
 */
using UnityEngine;

public class sticky : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public GameObject player;

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            other.gameObject.GetComponent<Collider2D>().transform.parent = gameObject.GetComponent<Collider2D>().transform;
            // Reapplies the x and y scale of the player reference after the reparenting.
            other.transform.localScale = new Vector2(player.transform.localScale.x,player.transform.localScale.y);
        }
      
    }
    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            other.gameObject.GetComponent<Collider2D>().transform.parent = null;
        }

           
        
      
    }
}
