/*
 * Tracks destroyed legs reported through add. At exactly two, the body may rotate. At exactly
 * four, every explosion prefab spawns and the object deactivates. Touching a "falldetector"
 * trigger hides all cleanup objects.
 */
using UnityEngine;

public class spider_death_cleanup : MonoBehaviour
{
    public GameObject[] cleanup;
    public GameObject[] explosion;
    private int legs_destroyed = 0;
    private Rigidbody2D body;

    void Start()
    {
        body = GetComponent<Rigidbody2D>();
    }
    void Update()
    {
        if (legs_destroyed == 2)
        {
            body.freezeRotation = false;
        }

        if (legs_destroyed == 4)
        {
            foreach(GameObject k in explosion)
            {
                Instantiate(k, transform.position, Quaternion.identity);
            }          
            // Deactivating the object stops Update, so the explosions spawn only once.
            gameObject.SetActive(false);
        }
       
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "falldetector")
        {
            foreach(GameObject g in cleanup)
            {
                g.SetActive(false);
            }
        }
    }
    public void add(int val)
    {
        legs_destroyed = legs_destroyed + val;
    }
}
