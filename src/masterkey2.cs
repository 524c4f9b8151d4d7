/*
 * Drives the attached Animator, cached in Start; _masterkey sets its MOVE bool.
 */
using UnityEngine;
using UnityEngine.UI;

public class masterkey2 : MonoBehaviour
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
   /// <summary>
   /// Leaves MOVE set, so both bools can end up true.
   /// </summary>
   public void PlayReturnAnimation()
	{
        anim.SetBool("return", true);
	}
}
