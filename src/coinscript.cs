using UnityEngine;

public class coinscript : MonoBehaviour
{
     public int score;
     public int coinValue;
     private LevelManager gameLeveLmanager;
    // Start is called before the first frame update
    void Start()
    {
        gameLeveLmanager = FindObjectOfType<LevelManager>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
     /// <summary>
     /// Adds coinValue to the LevelManager total, not to the local score field.
     /// </summary>
     private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "Player")
        {
         gameLeveLmanager.AddCoins(coinValue);
     Debug.Log("coin hit");
 // Deactivated so the same coin cannot be collected twice.
 gameObject.SetActive(false);

        }

    }
}
