using UnityEngine;

public class trogger_zones_outer : MonoBehaviour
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
    /// Outer zone: the player entering marks the enemy ready; never reset here.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D col) {
        if(col.tag=="Player"){
            
            enemy.is_ready=true;
        }
    }
}
