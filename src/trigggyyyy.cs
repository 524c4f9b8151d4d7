using UnityEngine;

public class trigggyyyy : MonoBehaviour
{
    public GameObject riddle;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// The riddle object is destroyed one second after this call.
    /// </summary>
    public void remove_riddle()
    {
        Destroy(riddle, 1);
    }
}
