/*
 * A trigger hazard that, on touching a collider tagged Player, hotrode or BADY, spawns the
 * explosion prefab at its own position, shakes the camera and deactivates itself. Only the Player
 * case also takes health through the shared healthmanager. A collider tagged falldetector just
 * deactivates it. Start finds the healthmanager and CameraController with FindObjectOfType, so one
 * of each must be in the scene.
 */
using UnityEngine;

public class Bomb : MonoBehaviour
{

    public PlayerController gameplayer;
    public GameObject explosion;
    public healthmanager MANAGER;
    private CameraController camController;
    // Start is called before the first frame update
    void Start()
    {
       
        MANAGER = FindObjectOfType<healthmanager>();
           gameplayer = FindObjectOfType<PlayerController>();

         camController = FindObjectOfType<CameraController>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "Player")
        {
           
            Instantiate(explosion, transform.position, Quaternion.identity);
            MANAGER.decreaseHealth();
         camController.ShakeCamera(0.2f, 1f);
         // Once inactive, the object gets no further trigger calls.
         gameObject.SetActive(false);

        }
          if(other.tag == "hotrode")
        {
           
            Instantiate(explosion, transform.position, Quaternion.identity);
           camController.ShakeCamera(0.2f, 1f);
         gameObject.SetActive(false);

        }
         if(other.tag == "BADY"){
               Instantiate(explosion, transform.position, Quaternion.identity);
           camController.ShakeCamera(0.2f, 1f);
         gameObject.SetActive(false);


         }
        if(other.tag == "falldetector")
        {
         gameObject.SetActive(false);

        }
    }
    
     
 
}
