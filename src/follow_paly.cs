/*
 * Chases the Player object, found by name at start, at 5 units per second while turning smoothly
 * to face it.
 */
using UnityEngine;

public class follow_paly : MonoBehaviour {

    private GameObject target;
    public GameObject explosion;
    public float rotationSpeed;
    Quaternion rotationToTarget;
    Vector3 dir;
    Rigidbody2D rb; 

    void Start () {
        target = GameObject.Find("Player");
        rb = GetComponent<Rigidbody2D>();
    }

    void Update () {
        dir = (target.transform.position - transform.position).normalized;
        float angle = Mathf.Atan2(dir.y, dir.x) * Mathf.Rad2Deg;
        rotationToTarget = Quaternion.AngleAxis(angle, Vector3.forward);
        // The Slerp factor deltaTime times rotationSpeed closes that share of the remaining angle
        // each frame.
        transform.rotation = Quaternion.Slerp(transform.rotation, rotationToTarget, Time.deltaTime * rotationSpeed);
        rb.velocity = new Vector2(dir.x * 5, dir.y * 5);

    }

    public void OnTriggerEnter2D(Collider2D col)
    {
      

    }


}
