/*
 * Once at start, pushes every 3D Rigidbody within radius outward with the given power and an
 * upward modifier of 3. 2D bodies are not found by Physics.OverlapSphere.
 */
using UnityEngine;

public class explosiontest : MonoBehaviour
{
    public float radius = 5.0f;
public float power = 10.0f;
    // Start is called before the first frame update
    void Start()
    {
        Vector3 explosionPos = transform.position;
        Collider[] colliders = Physics.OverlapSphere(explosionPos, radius);
foreach (Collider hit in colliders) {
    Rigidbody rb = hit.GetComponent<Rigidbody>();

    if (rb != null)
        rb.AddExplosionForce(power, explosionPos, radius, 3.0f);
}
        
    }

}
