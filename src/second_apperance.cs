/*
 * An empty MonoBehaviour whose Start and Update do nothing.
 */
using UnityEngine;

public class second_apperance : MonoBehaviour
{
    void Start()
    {
        
    }

    void Update()
    {
        
    }
}
