using UnityEngine;

public class first_mover : MonoBehaviour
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

    /// <summary>
    /// Only right_trigger tags set close; open is a separate bool never cleared, so both can end
    /// true.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "right_trigger")
        {
            anim.SetBool("close",true);
            Debug.Log("right tagged");
        }

    }
}
