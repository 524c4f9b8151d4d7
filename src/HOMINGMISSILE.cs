/*
 * A missile that finds the object named Player at start, then turns toward it and moves straight
 * at it every frame. It destroys itself after 1.2 seconds. Hitting the player or an orbs collider
 * spawns an explosion before it is destroyed; hotrode or ground destroys it with no explosion.
 */
using UnityEngine;

public class HOMINGMISSILE : MonoBehaviour
{
    private GameObject target;
    public GameObject explosion;

    public float rotationSpeed;

    private Quaternion rotationToTarget;
    private Vector3 dir;
    private Rigidbody2D rb;

    // Start is called before the first frame update
    void Start()
    {
       target = GameObject.Find("Player");
       rb = GetComponent<Rigidbody2D>();
       Destroy(gameObject, 1.2f);
    }

    // Update is called once per frame
    void Update()
    {
       dir = (target.transform.position - transform.position).normalized;

       float angle = Mathf.Atan2(dir.y, dir.x) * Mathf.Rad2Deg;

       rotationToTarget = Quaternion.AngleAxis(angle, Vector3.forward);

       transform.rotation = Quaternion.Slerp(transform.rotation, rotationToTarget, Time.deltaTime * rotationSpeed);

       // The velocity points straight at the target at speed 10 whatever the current rotation, so
       // the rotation affects only how the missile looks.
       rb.velocity = new Vector2(dir.x * 10, dir.y * 10);
    }

    public void OnTriggerEnter2D(Collider2D col)
    {
        if(col.tag == "Player" || col.tag == "orbs")
        {
            Instantiate(explosion, transform.position, Quaternion.identity);
              Destroy(gameObject);
        }
         if(col.tag == "hotrode" || col.tag == "ground")
        {
           
              Destroy(gameObject);
        }
    }
}
