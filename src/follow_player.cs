/*
 * Turns an object's rotation toward the Player object found by name at start, without setting any
 * velocity.
 */
using UnityEngine;

public class follow_player : MonoBehaviour {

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
        // The Atan2 angle aims the local x axis at the target. The Slerp factor scales the turn
        // with frame time.
        transform.rotation = Quaternion.Slerp(transform.rotation, rotationToTarget, Time.deltaTime * rotationSpeed);

    }

    public void OnTriggerEnter2D(Collider2D col)
    {
      

    }


}
