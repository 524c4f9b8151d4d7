using UnityEngine;

public class destroy : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // This runs every frame, but the object is already removed one second after its first
        // frame.
        Destroy(gameObject,1);
    }
}
