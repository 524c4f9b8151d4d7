using UnityEngine;

public class activator_mover2 : MonoBehaviour
{   
    two upper;
    one lower;
    // Start is called before the first frame update
    void Start()
    {
        // Sets open on both found movers once at start. Both must exist in the scene.
        upper = FindObjectOfType<two>();
        lower = FindObjectOfType<one>();
        upper.open = true;
        lower.open = true;
    }

    // Update is called once per frame
    void Update()
    {
       
    }
}
