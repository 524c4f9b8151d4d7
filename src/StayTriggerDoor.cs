using UnityEngine;

public class StayTriggerDoor : MonoBehaviour
{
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
        // Tag match is exact and case-sensitive; stay remains true after the first matching entry.
        if(other.tag == "trigger")
        {
            anim.SetBool("stay",true);
            Debug.Log("right tagged");
        }

    }
}
