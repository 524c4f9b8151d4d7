using UnityEngine;

public class enemy_detector_right : MonoBehaviour
{
    public GameObject ACTIVATOR;
    private enemy1_code enemy;
    // Start is called before the first frame update
    void Start()
    {
        // Binds to the first enemy1_code found, shared with the left detector.
        enemy=FindObjectOfType<enemy1_code>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Entering from this side makes the enemy attack and face with a mirrored, negative x scale.
    /// </summary>
    public void OnTriggerEnter2D(Collider2D other) {
        if(other.tag=="Player"){
            ACTIVATOR.SetActive(true);
            enemy.enemydetected=true;
            enemy.lookto=false;
        }
    }

    /// <summary>
    /// Exit hides the activator but keeps enemydetected and the facing unchanged.
    /// </summary>
    public void OnTriggerExit2D(Collider2D other) {
        if(other.tag=="Player"){
            ACTIVATOR.SetActive(false);enemy.enemydetected=true;
            enemy.lookto=false;
        }
    }
     
}
