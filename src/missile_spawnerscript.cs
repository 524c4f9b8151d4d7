using UnityEngine;

/// <summary>
/// Spawns one missile at this position on scene start, rotated 90 degrees about Z.
/// </summary>
public class missile_spawnerscript : MonoBehaviour
{
    public GameObject missile;
    // Start is called before the first frame update
    void Start()
    {
        
     Instantiate(missile, transform.position,Quaternion.Euler(0,0,90));
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
