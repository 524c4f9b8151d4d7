using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class loadback : MonoBehaviour
{
    string reload_level;
    // Start is called before the first frame update
    void Start()
    {
        // WaitForSeconds uses scaled time, so at a time scale of zero the reload would never
        // happen.
        Time.timeScale = 1f;
        StartCoroutine("Loadback");
        // This is set after the coroutine starts, but the coroutine only reads it two seconds
        // later.
        reload_level = PlayerPrefs.GetString("reload_level");
    }

    // Update is called once per frame
    void Update()
    {

    }
    public IEnumerator Loadback()
    {
        yield return new WaitForSeconds(2);
        SceneManager.LoadScene(reload_level);
    }
}
