using UnityEngine;

public class AUTOANIMATOR : MonoBehaviour
{
    private Animator anim;

    // Start is called before the first frame update
    void Start()
    {
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        // Set every frame, so the flag is restored if anything else clears it.
        anim.SetBool("go", true);
    }
}
