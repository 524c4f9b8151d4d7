using UnityEngine;

public class activate_camera : MonoBehaviour
{
    public GameObject camera__;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// This is a one-shot: the trigger destroys itself after enabling camera__.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            camera__.SetActive(true);
            Destroy(gameObject);
        }
    }
}
