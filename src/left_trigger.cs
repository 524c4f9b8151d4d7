using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class left_trigger : MonoBehaviour
{   
    first_mover mover;
    CameraController CAM;
    // Start is called before the first frame update
    void Start()
    {
        mover = FindObjectOfType<first_mover>();
        CAM = FindObjectOfType<CameraController>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Each Player entry starts its own three-second delay, so repeated entries open the mover and
    /// shake the camera repeatedly.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            StartCoroutine("delay_it");  
        }
    }
    public IEnumerator delay_it()
    {
        Debug.Log("delay");
        yield return new WaitForSeconds(3);
        mover.open = true;
        CAM.ShakeCamera(0.2f, 1f);
    }
}
