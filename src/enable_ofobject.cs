/*
 * When the player enters the trigger, every listed object is switched on each frame until this
 * trigger object is destroyed three seconds later.
 */
using UnityEngine;

public class enable_ofobject : MonoBehaviour
{
    public GameObject[] pieces;
    public bool clear = false;

    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (clear == true)
        {
            foreach (GameObject piece in pieces)
            {
                piece.SetActive(true);
            }
        }
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            clear = true;
            Destroy(gameObject, 3);
        }
    }
}
