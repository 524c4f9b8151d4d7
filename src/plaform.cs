/*
 * Makes whatever collides with this object a child of its root transform, so it moves with it. On
 * exit, that object goes back under this object's parent, and its world position is kept both
 * times.
 */
using UnityEngine;
using UnityEngine.UI;

public class plaform : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {

    }
    public void OnCollisionEnter2D(Collision2D collision)
    {
        collision.transform.SetParent(transform.root, true);
        Debug.Log("On platform.");
    }

    public void OnCollisionExit2D(Collision2D collision)
    {
        collision.transform.SetParent(transform.parent, true);
        Debug.Log("Off platform.");
    }
}
