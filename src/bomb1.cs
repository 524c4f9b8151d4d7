/*
 * Patrols horizontally at 5 units per second and turns around once x passes 7 or -7. Update sets
 * the direction flag from the position. FixedUpdate applies the velocity and mirrors the sprite
 * through the cached scale, which keeps the original y and z.
 */
using UnityEngine;

public class bomb1 : MonoBehaviour
{
    private Rigidbody2D rb;
    private Vector3 localScale;
    private bool movingRight = true;
    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        localScale = transform.localScale;
    }

    // Update is called once per frame
    void Update()
    {
        if(transform.position.x > 7f)
        {
            movingRight = false;
        }
        if(transform.position.x < -7f)
        {
            movingRight = true;
        }
        
    }

    private void FixedUpdate()
    {
        if(movingRight)
        {
            moveRight();
        }
        else
        {
            moveLeft();
        }
    }
    private void moveRight()
    {
        localScale.x = -1f;
        transform.localScale = localScale;
 rb.velocity = new Vector2( +5f , 0);
       
    }
    private void moveLeft()
    {
        localScale.x = 1f;
        transform.localScale = localScale;
 rb.velocity = new Vector2( -5 , 0);
       
    }
}
