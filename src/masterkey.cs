/*
 * Calling _masterkey sets the attached Animator's MOVE bool, which Start caches beforehand.
 */
using UnityEngine;
using UnityEngine.UI;

public class masterkey : MonoBehaviour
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
