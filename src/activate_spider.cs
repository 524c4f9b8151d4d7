using UnityEngine;

public class activate_spider : MonoBehaviour
{
    public GameObject spider;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Only the Player's entry shows the spider. Nothing here hides it again.
    /// </summary>
    public void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            spider.SetActive(true);
        }
    }
}
