using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Placed in a scene to unlock the main menu's level select button; it writes the key every frame
/// while active.
/// </summary>
public class open_lastlevel : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        PlayerPrefs.SetInt("open_levels", 1);
    }
}
