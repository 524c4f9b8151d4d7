using UnityEngine;

public class FLIPPER_CHARACTER : MonoBehaviour
{ 
    private PlayerController player;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
      /// <summary>
      /// 3D trigger callback that only logs; Collider2D contacts do not call it.
      /// </summary>
      private void OnTriggerExit(Collider other)
    {
        if(other.tag == "ground")
        {
            Debug.Log("FLIPINGGGGG");
         

        }

    }
}
