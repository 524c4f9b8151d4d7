/*
 * Toggles two UI objects so one is shown. Start shows buttons1_ON and hides button2_OFF, and
 * turn_ON_SPEED swaps the two.
 */
using UnityEngine;

public class activate_button_ui : MonoBehaviour
{
    public GameObject buttons1_ON;
    public GameObject button2_OFF;

    void Start()
    {
        turn_OFF_SPEED();
    }

    void Update()
    {

    }

    public void turn_OFF_SPEED()
    {
        buttons1_ON.SetActive(true);
        button2_OFF.SetActive(false);
    }

    public void turn_ON_SPEED()
    {
        buttons1_ON.SetActive(false);
        button2_OFF.SetActive(true);
    }
}
