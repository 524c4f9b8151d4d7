/*
 * A pickup that, when the player touches it, spawns the noise prefab, calls
 * healthmanager.addhealth three times and destroys itself. Each call adds 5 only while health is
 * above 0 and below 100, so one pickup gives up to 15. From 98, the first call reaches 103 and the
 * other two add nothing.
 */
using UnityEngine;

using UnityEngine.SceneManagement;
public class healthPickup : MonoBehaviour
{
   public healthmanager myhealthmanager;
   public GameObject noise;
    // Start is called before the first frame update
    void Start()
    {
         myhealthmanager = FindObjectOfType<healthmanager>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
     private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {

               Instantiate(noise, transform.position, Quaternion.identity);
                        Debug.Log( "collided");

           addhealth();
        }

    }
    private void addhealth(){
         

         myhealthmanager.addhealth();
         myhealthmanager.addhealth();
          myhealthmanager.addhealth();

         

               Debug.Log( "health sent");

          



                Destroy(gameObject);


        

    }
}
