using UnityEngine;

public class gogo : MonoBehaviour
{
    public GameObject RAINOBJ1;
    public GameObject themusic;
    
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Player entry turns on RAINOBJ1 and turns off the music. Repeat entries change nothing.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            RAINOBJ1.SetActive(true);
            themusic.SetActive(false);
        }
    }
}
