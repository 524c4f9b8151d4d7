using UnityEngine;

public class headfall : MonoBehaviour
{
   private PlayerController player;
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
     /// Only logs when it enters an object tagged ground.
     /// </summary>
     private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "ground")
        {
            Debug.Log("hitttttttttttttt");
         

        }
      

    }
    
}
