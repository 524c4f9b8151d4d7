using UnityEngine;

public class coin_follow_activator : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
     /// <summary>
     /// Reacts only to objects tagged Player; the branch takes no action.
     /// </summary>
     private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
        }

    }
}
