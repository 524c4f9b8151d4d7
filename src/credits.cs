using UnityEngine;
using UnityEngine.SceneManagement;

public class credits : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Button handler; the scene name must match a scene in the build settings.
    /// </summary>
    public void goBACK_TO_MENU()
    {
        SceneManager.LoadScene("MainMenu");
    }
}
