using UnityEngine;

public class endtouch : MonoBehaviour
{
    public Animator anim;
    public bool canMove;

    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();

    }

    // Update is called once per frame
    void Update()
    {
        // Sets the bool every frame while canMove is true; clearing canMove later does not reset
        // it.
        if(canMove == true)
        {
            anim.SetBool("switchfliped",true);
        }
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "ender")
        {
            anim.SetBool("endreached",true);
            Debug.Log("touch");
        }

    }
}
