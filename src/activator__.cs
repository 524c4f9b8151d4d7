using UnityEngine;

public class activator__ : MonoBehaviour
{
    public GameObject moose;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Only objects tagged Player activate the referenced object; it is never switched back off
    /// here.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other) {
        if(other.tag=="Player"){
            moose.SetActive(true);
        }
    }
}
