using UnityEngine;

public class sleep_activator : MonoBehaviour
{
    Animator anim;
    public bool isawake=true;
    // Start is called before the first frame update
    void Start()
    {
        anim=GetComponent<Animator>();
        // Forced true at start, so the awake animation always plays regardless of the inspector
        // value.
        isawake=true;
    }

    // Update is called once per frame
    void Update()
    {
        if(isawake){
            anim.SetBool("awake", true);
        }
        
    }
}
