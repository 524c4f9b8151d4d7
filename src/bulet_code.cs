/*
 * Homes a projectile on the object named Player at 50 units per second while turning to face it.
 * It is destroyed after half a second, or on hitting the player or a plank, leaving an explosion.
 */
using UnityEngine;

public class bulet_code : MonoBehaviour {

    private GameObject target;
    public GameObject explosion;
    public float rotationSpeed;
    Quaternion rotationToTarget;
    Vector3 dir;
    Rigidbody2D rb;

    void Start () {
        rb = GetComponent<Rigidbody2D>();
        Destroy(gameObject, 0.5f);
    }
	
	void Update () {
        // The Player is looked up by name every frame, so a replaced Player object is still
        // followed.
        target = GameObject.Find("Player");
        dir = (target.transform.position - transform.position).normalized;
        float angle = Mathf.Atan2(dir.y, dir.x) * Mathf.Rad2Deg;
        rotationToTarget = Quaternion.AngleAxis(angle, Vector3.forward);
        transform.rotation = Quaternion.Slerp(transform.rotation, rotationToTarget, Time.deltaTime * rotationSpeed);
        rb.velocity = new Vector2(dir.x * 50, dir.y * 50);

    }

    public void OnTriggerEnter2D(Collider2D col)
    {
        if (col.tag == "Player" )
        {
            Instantiate(explosion, transform.position, Quaternion.identity);
            Destroy(gameObject);
        }
        if (col.tag == "plank")
        {
            Instantiate(explosion, transform.position, Quaternion.identity);
            Destroy(gameObject);
        }
    }
}
