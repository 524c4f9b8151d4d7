using UnityEngine;

public class LampTriggerDoor : MonoBehaviour
{
    public GameObject Lamp;
    Animator anim;
    public bool open;
   

    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        if(open == true)
        {
            anim.SetBool("open",true);
        }
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "trigger2")
        {
            anim.SetBool("stay",true);
            // Lamp must be assigned in the inspector; activation is not undone when the object
            // leaves the trigger.
            Lamp.SetActive(true);
            Debug.Log("right tagged");
        }

    }
}
