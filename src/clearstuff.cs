using UnityEngine;

public class clearstuff : MonoBehaviour
{
    public GameObject[]pieces;
    public bool clear = false;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // While clear is set, every piece is forced inactive each frame. Reactivating one
        // elsewhere is undone until this object is destroyed.
        if(clear == true)
        {
            foreach(GameObject piece in pieces)
            {
                piece.SetActive(false);
            }
        }
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        { 
                clear = true;
            Destroy(gameObject, 3);
        }
    }
}
