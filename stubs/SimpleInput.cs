// Stand-in for the SimpleInput asset (on-screen controls): it reads the same input state as the
// Unity stand-in's Input, which the host sets.
using UnityEngine;

public static class SimpleInput
{
    public static bool GetButtonDown(string button) => Input.GetButtonDown(button);

    public static float GetAxis(string axis) => Input.GetAxis(axis);
}
