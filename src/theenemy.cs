/*
 * An empty MonoBehaviour whose Start and Update do nothing.
 */
using UnityEngine;

public class theenemy : MonoBehaviour
{
    void Start()
    {

    }

    void Update()
    {

    }
}
