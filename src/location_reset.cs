using UnityEngine;

public class location_reset : MonoBehaviour
{
    masterkey2 mk;
    CameraController cam;
    // Start is called before the first frame update
    void Start()
    {
        mk = FindObjectOfType<masterkey2>();
        cam = FindObjectOfType<CameraController>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Shakes the camera, plays masterkey2's return animation, then disables itself so it fires once.
    /// </summary>
    void OnTriggerEnter2D(Collider2D col)
    {
        if (col.tag == "Player")
        {
            cam.ShakeCamera(0.2f, 1f);
            mk.PlayReturnAnimation();
            gameObject.SetActive(false);
        }
    }
}
