using UnityEngine;

public class CheckpointController : MonoBehaviour
{
    public Sprite greyFlag;
    public Sprite greenFlag;


    private SpriteRenderer checkPointSpriteRenderer;

    public bool checkPointReached;
    // Start is called before the first frame update
    void Start()
    {
        checkPointSpriteRenderer = GetComponent<SpriteRenderer>();
        checkPointSpriteRenderer.sprite = greenFlag;
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// Touching the checkpoint marks it reached and removes it, so each checkpoint fires once.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "Player")
        {
            checkPointReached = true;

            // Destroy takes effect at the end of the frame, so the flag lives only on an object
            // that is about to vanish.
            Destroy(gameObject);

         
        }
    }
}
