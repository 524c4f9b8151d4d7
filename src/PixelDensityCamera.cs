using UnityEngine;

[ExecuteInEditMode]
public class PixelDensityCamera : MonoBehaviour
{
    public float pixelsToUnits = 200.0f;

    // Update is called once per frame
    void Update()
    {
        // Half the screen height in units: 1080 px / 200 / 2 gives a size of 2.7.
        GetComponent<Camera>().orthographicSize = Screen.height / pixelsToUnits / 2.0f;
    }
}
