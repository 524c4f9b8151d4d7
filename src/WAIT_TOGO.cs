/*
 * Runs a loading overlay. With fewer than one stored life it sends the player to the main menu.
 * Otherwise it waits five seconds, plays the load animation, waits one more second, then releases
 * the player and hides itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class WAIT_TOGO : MonoBehaviour
{
    Animator anim;
    PlayerController player;
    private void Awake()
    {
        // A missing lives key reads as 0, so it also leads to the menu.
        int levellives = PlayerPrefs.GetInt("lives");

        if(levellives < 1)
        {
            SceneManager.LoadScene("MainMenu");
            Time.timeScale = 1;
        }
    }
    // Start is called before the first frame update
    void Start()
    {

        anim = GetComponent<Animator>();
        StartCoroutine("removetime");
        player = FindObjectOfType<PlayerController>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public IEnumerator removetime()
    {
        yield return new WaitForSeconds(5);
        StartCoroutine("run");
    }
    public IEnumerator run()
    {
        anim.SetBool("load", true);
        yield return new WaitForSeconds(1);
        player.loading = false;
        gameObject.SetActive(false);

    }
}
