/*
 * Turns toward the object named Player each frame and chases it at a constant 10 units per second
 * by setting velocity directly, with no collision handling.
 */
using UnityEngine;

public class test : MonoBehaviour
{
    GameObject target;
    
    public float rotationSpeed;

    private Quaternion rotationToTarget;

    private Vector3 dir;

    Rigidbody2D rb;

    // Start is called before the first frame update
    void Start()
    {
        target = GameObject.Find("Player");

        rb=GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
       
        
        dir = (target.transform.position -transform.position).normalized;
        float angle = Mathf.Atan2(dir.y,dir.x) * Mathf.Rad2Deg;
        rotationToTarget = Quaternion.AngleAxis(angle,Vector3.forward);
        // The turn factor scales with frame time: with rotationSpeed 30 at 60 fps, each frame
        // closes half the remaining angle.
        transform.rotation = Quaternion.Slerp(transform.rotation,rotationToTarget,Time.deltaTime * rotationSpeed);
        
        rb.velocity=new Vector2(dir.x *10, dir.y *10);
    }
}
