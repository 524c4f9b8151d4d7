using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class respawner : MonoBehaviour
{
    public GameObject[] rot;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Reactivates every object in rot five seconds after the call. Each call starts its own timer.
    /// </summary>
    public void respo()
    {
        StartCoroutine("respawn_spawn");
    }
    public IEnumerator respawn_spawn()
    {
        yield return new WaitForSeconds(5);
        foreach (GameObject obj in rot)
        {
            obj.SetActive(true);
        }
    }
}
