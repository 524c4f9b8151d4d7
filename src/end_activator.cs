using UnityEngine;

public class end_activator : MonoBehaviour
{
    endtouch endt;
    public GameObject turm_on;
    public GameObject[] turn_off;
    // Start is called before the first frame update
    void Start()
    {
        // Runs once at start and needs one endtouch in the scene. Every turn_off object is hidden.
        endt = FindObjectOfType<endtouch>();
        endt.canMove = true;
        turm_on.SetActive(true);
        foreach(GameObject obj in turn_off)
        {
            obj.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
