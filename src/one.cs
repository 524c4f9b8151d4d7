using UnityEngine;

/// <summary>
/// Lower mover that activator_mover2 opens; while open is set its Animator plays "open".
/// </summary>
public class one : MonoBehaviour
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
}
