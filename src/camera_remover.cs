/*
 * Hides the man object one second after this component starts, by running the REMOVEE coroutine
 * from Start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class camera_remover : MonoBehaviour {

    public GameObject man;

    void Start()
    {
        // The coroutine is started by its name string, so it must match REMOVEE exactly.
        StartCoroutine("REMOVEE");
    }

    void Update()
    {

        
    }
    public void REMOVE_CAMERA()
    {
        
    }
    public IEnumerator REMOVEE()
    {

        yield return new WaitForSeconds(1f);
        
            man.SetActive(false);
        
    }
}
