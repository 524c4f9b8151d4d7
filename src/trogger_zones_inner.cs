using UnityEngine;

public class trogger_zones_inner : MonoBehaviour
{
    private ShooterEnemy enemy;
    // Start is called before the first frame update
    void Start()
    {
        // Targets the first ShooterEnemy in the scene.
        enemy=FindObjectOfType<ShooterEnemy>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Inner zone: the player entering starts the attack; never reset here.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D col) {
        if(col.tag=="Player"){
            
            enemy.attack_time=true;
        }
    }
}
