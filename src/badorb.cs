/*
 * Steers an orb toward the object named badorb at 10 units per second, turning it smoothly to face
 * that object. Touching the player or an orbs-tagged collider spawns an explosion and a bomb, then
 * destroys the orb.
 */
using UnityEngine;

public class badorb : MonoBehaviour {

    private GameObject target;
    public GameObject explosion;
    public GameObject bomb;
    public float rotationSpeed;
    Quaternion rotationToTarget;
    Vector3 dir;
    Rigidbody2D rb;

    void Start() {
        // The target is looked up by name only once, so it stays fixed for the orb's life.
        target = GameObject.Find("badorb");
        rb = GetComponent<Rigidbody2D>();
    }

    void Update() {
        dir = (target.transform.position - transform.position).normalized;
        // A direction of (0, 1) gives 90 degrees.
        float angle = Mathf.Atan2(dir.y, dir.x) * Mathf.Rad2Deg;
        rotationToTarget = Quaternion.AngleAxis(angle, Vector3.forward);
        transform.rotation = Quaternion.Slerp(transform.rotation, rotationToTarget, Time.deltaTime * rotationSpeed);
        rb.velocity = new Vector2(dir.x * 10, dir.y * 10);
    }

    public void OnTriggerEnter2D(Collider2D col)
    {
        if (col.tag == "Player" || col.tag == "orbs")
        {
            Instantiate(explosion, transform.position, Quaternion.identity);
            Instantiate(bomb, transform.position, Quaternion.identity);
            Destroy(gameObject);
        }
    }
}
