using UnityEngine;

public class enemy_detector_left : MonoBehaviour
{
    public GameObject ACTIVATOR;
    private enemy1_code enemy;
    // Start is called before the first frame update
    void Start()
    {
        // Binds to the first enemy1_code found in the scene, not to a particular enemy.
        enemy=FindObjectOfType<enemy1_code>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Entering from this side makes the enemy attack and face with a positive x scale.
    /// </summary>
    public void OnTriggerEnter2D(Collider2D other) {
        if(other.tag=="Player"){
            ACTIVATOR.SetActive(true);
            enemy.enemydetected=true;
            enemy.lookto=true;
        }
    }

    /// <summary>
    /// Exit still leaves enemydetected true, so once triggered the enemy keeps attacking; only the
    /// activator is hidden.
    /// </summary>
    public void OnTriggerExit2D(Collider2D other) {
        if(other.tag=="Player"){
            ACTIVATOR.SetActive(false);enemy.enemydetected=true;
            enemy.lookto=true;
        }
    }
     
}
