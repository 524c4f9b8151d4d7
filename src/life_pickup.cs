using UnityEngine;

/// <summary>
/// One-shot pickup: adds lifeValue lives through the LevelManager, then hides itself so it can't be
/// collected again.
/// </summary>
public class life_pickup : MonoBehaviour
{
    public int score;
    public int lifeValue;
    // Start is called before the first frame update
    void Start()
    {
        
        gameLeveLmanager = FindObjectOfType<LevelManager>();

    }

    // Update is called once per frame
    void Update()
    {
        
    }
    LevelManager gameLeveLmanager;
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            gameLeveLmanager.AddLife(lifeValue);
                Debug.Log("life -added");
            gameObject.SetActive(false);
        }
    }
}
