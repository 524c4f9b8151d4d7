using UnityEngine;

public class activator : MonoBehaviour
{
    private FOLLOWING_ENEMY_4 enemy;
    // Start is called before the first frame update
    void Start()
    {
        // Targets the first FOLLOWING_ENEMY_4 in the scene; attacking is never cleared here.
        enemy=FindObjectOfType<FOLLOWING_ENEMY_4>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnTriggerEnter2D(Collider2D col) {
        if(col.tag=="Player"){
            
            enemy.attacking=true;
        }
    }
}
