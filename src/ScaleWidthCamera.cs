/*
 * Keeps the visible width at targetWidth pixels: 1920x1080 gives height 720 and orthographic size
 * 720/200/2 = 1.8.
 */
using UnityEngine;

[ExecuteInEditMode]
public class ScaleWidthCamera : MonoBehaviour
{

public int targetWidth = 1280;
public float pixelsToUnits = 200.0f;


    // Update is called once per frame
    void Update () {
    int targetHeight = Mathf.RoundToInt(targetWidth / (float)Screen.width * Screen.height);
    GetComponent<Camera>().orthographicSize = targetHeight / pixelsToUnits / 2.0f;
    
 
}
}
