using UnityEngine;

public class ACCESS_GIVER : MonoBehaviour
{
    public string increament_level;
    public int increament_number;
    public int setlevelContinue;
    // Start is called before the first frame update
    void Start()
    {
        // Written at start and again every frame, so other writes to these keys are overwritten
        // while this object is active.
        PlayerPrefs.SetInt(increament_level, increament_number);
        PlayerPrefs.SetInt("continue", setlevelContinue);
    }

    // Update is called once per frame
    void Update()
    {
                PlayerPrefs.SetInt(increament_level, increament_number);
                PlayerPrefs.SetInt("continue", setlevelContinue);
    }
}
