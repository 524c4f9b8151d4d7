/*
 * Counts player entries into its trigger. Once more than five have landed, the camera shakes once
 * and the open animation flag is set. A helper-tagged collider sets the stay flag.
 */
using UnityEngine;

public class salvation : MonoBehaviour
{
    int hitcounter;
    public bool strap;
    Animator anim;
    CameraController cam;
    bool canshake = true;
    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
        cam = FindObjectOfType<CameraController>();
        canshake = true;
    }

    // Update is called once per frame
    void Update()
    {
        // The sixth player entry is the first to pass this check. canshake limits the shake to one
        // time, while open is set every frame.
        if (hitcounter > 5)
        {
            if (canshake == true)
            {
                cam.ShakeCamera(0.2f, 1f);
                canshake = false;
            }
            anim.SetBool("open", true);
        }
        if(strap == true)
        {
            anim.SetBool("stay", true);
        }
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            hitcounter++;
            Debug.Log("hits");
        }
        if (other.tag == "helper")
        {
            strap = true;
            Debug.Log("helper hit");
        }
    }
}
