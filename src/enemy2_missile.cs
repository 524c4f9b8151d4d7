/*
 * A homing missile that each frame turns toward the object named Player and flies at it at 40
 * units per second, exploding and deactivating on contact.
 */
using UnityEngine;

public class enemy2_missile : MonoBehaviour
{
    GameObject target;
    public GameObject explosion;
    public float rotationSpeed;

    private Quaternion rotationToTarget;

    private Vector3 dir;

    Rigidbody2D rb;

    // Start is called before the first frame update
    void Start()
    {
        // Found by object name once, in Start.
        target = GameObject.Find("Player");

        rb=GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
       
        
        dir = (target.transform.position -transform.position).normalized;
        float angle = Mathf.Atan2(dir.y,dir.x) * Mathf.Rad2Deg;
        rotationToTarget = Quaternion.AngleAxis(angle,Vector3.forward);
        // The Slerp only eases the visible rotation; the velocity below follows dir directly, so
        // steering is instant.
        transform.rotation = Quaternion.Slerp(transform.rotation,rotationToTarget,Time.deltaTime * rotationSpeed);
        
        rb.velocity=new Vector2(dir.x *40, dir.y *40);
    }

    public void OnTriggerEnter2D(Collider2D col){
        if(col.tag=="Player"){
            Instantiate(explosion,transform.position, Quaternion.identity);
            gameObject.SetActive(false);
        }
    }
}
