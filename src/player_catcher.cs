using UnityEngine;

/// <summary>
/// Has no behaviour; it is kept only as a component.
/// </summary>
public class player_catcher : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
