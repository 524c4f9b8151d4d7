using UnityEngine;

public class headchecker : MonoBehaviour
{
    public PlayerController gameplayer;
    // Start is called before the first frame update
    void Start()
    {
         gameplayer = FindObjectOfType<PlayerController>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
     /// <summary>
     /// casSTAND is false while a plank is overhead. With two overlapping planks, leaving either
     /// one sets it back to true.
     /// </summary>
     private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "plank")
        {
            Debug.Log( "PLANKING");
            gameplayer.casSTAND = false;
        } 
        
     
    }
     private void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "plank")
        {
            Debug.Log(  "no PLANKING");
            gameplayer.casSTAND = true;
        } 
        
     
    }
}
