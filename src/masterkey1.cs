/*
 * Sets the cached Animator's MOVE bool whenever _masterkey is called, once Start has run.
 */
using UnityEngine;
using UnityEngine.UI;

public class masterkey1 : MonoBehaviour
{
    Animator anim;

    void Start()
    {
        anim = GetComponent<Animator>();
    }

    void Update()
    {
        
    }

    public void _masterkey()
	{
        anim.SetBool("MOVE", true);
	}

}
