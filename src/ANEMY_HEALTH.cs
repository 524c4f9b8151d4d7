/*
 * Tracks an enemy's hit points, lowering them on contact with orb and hotrode triggers and hurting
 * the player on contact. Update turns an enemy with depleted health into a kill with score,
 * effects and hidden objects.
 */
using UnityEngine;
using UnityEngine.Events;
public class ANEMY_HEALTH : MonoBehaviour
{
    public float maxhealth;
    public float health;

    public GameObject enemy;
    public GameObject added_parts;
    public GameObject explosion;
    public GameObject hitby_orb;
    private CameraController cam;
    public float shotdelay;
    float shotCounter;
    private LevelManager manager;
    private healthmanager playerhealth;
    
    public GameObject death;
    

    // Start is called before the first frame update
    void Start()
    {
        // Overrides any inspector value, so an enemy always starts at 25 and needs 25 orb hits to
        // die.
        health = 25f;
        manager = FindObjectOfType<LevelManager>();
        cam = FindObjectOfType<CameraController>();
        playerhealth = FindObjectOfType<healthmanager>();
    }

    // Update is called once per frame
    void Update()
    {
        // Checked every frame while this object is active; the -1 set by a hotrode passes this
        // test on the next frame.
        if(health<1){
            manager.playerkills(1);
            manager.playerPoints(25);
            Instantiate(explosion, transform.position, Quaternion.identity);
            Instantiate(death, transform.position, Quaternion.identity);
            enemy.SetActive(false);
            added_parts.SetActive(false);
        }
    }

    private void OnTriggerEnter2D(Collider2D other) {
        if(other.tag == "orbs"){
            Instantiate(hitby_orb, transform.position, Quaternion.identity);
            reducehealth();

        }
        if(other.tag == "Player"){
            playerhealth.decreaseHealth();
        }  
        if(other.tag == "hotrode"){
            Instantiate(hitby_orb, transform.position, Quaternion.identity);
            reducehealth();
            // Forces death whatever health remains; the Update check then hands out the reward.
            health = -1;
            cam.ShakeCamera(0.2f,1f);
            Debug.Log("rode");
        }  
    }
    public void reducehealth(){
        health-=1f;
    }
}
