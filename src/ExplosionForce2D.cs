/*
 * Pushes this object's Rigidbody2D away from the point where a touch begins, with force fading
 * linearly to zero at Radius.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ExplosionForce2D : MonoBehaviour
{
    public float Power;
    public float Radius;

    void Start ()
    {
    }

    void FixedUpdate ()
    {
        if (Input.touchCount > 0)
        {
                if (Input.GetTouch(0).phase == TouchPhase.Began == true)
                {
                    
                    Vector3 touchPOS = Input.GetTouch(0).position;
                    // Gives ScreenToWorldPoint a depth of 10 units in front of the camera.
                    touchPOS.z = 10f;
                    Vector3 worldPos = Camera.main.ScreenToWorldPoint(touchPOS);

                    AddExplosionForce(GetComponent<Rigidbody2D>(), Power * 100f, worldPos, Radius);
                }      
        }        
    }


    public static void AddExplosionForce(Rigidbody2D body, float expForce, Vector3 expPosition, float expRadius)
    {
        var dir = (body.transform.position - expPosition);
        // Linear falloff: with Radius 5, a body 2 units away gets 1 - 2/5 = 0.6 of the force, and
        // one 5 or more units away gets none.
        float calc = 1 - (dir.magnitude / expRadius);
        if (calc <= 0)
        {
            calc = 0;
        }
        
        body.AddForce(dir.normalized * expForce * calc);
    }
}
