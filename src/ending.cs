using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class ending : MonoBehaviour
{public GameObject BRIGHT;
public GameObject mrsound;
    bool started;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "Player" && !started)
        {
  
          // Only the first player entry starts the coroutine.
          started = true;
          StartCoroutine("go");

            

        }

    }
    /// <summary>
    /// Spawns the sound and shows the bright overlay, then loads scene "cedits" three seconds
    /// later; the name must match the build scene exactly.
    /// </summary>
    public IEnumerator go() {

     Instantiate(mrsound, transform.position, Quaternion.identity);
           BRIGHT.SetActive(true);

          yield return new WaitForSeconds (3);      
             SceneManager.LoadScene("cedits");
              




    }
}
