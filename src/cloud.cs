using UnityEngine;
using UnityEngine.UI;

public class cloud : MonoBehaviour
{
    public GameObject bullet;
    public Transform bulletPoint;

    Animator anim;

    public float shotdelay;

    /// <summary>
    /// Starts at zero, so the first bullet fires on the first frame; then one every shotdelay
    /// seconds.
    /// </summary>
    private float shotCounter;

    public bool isattacking;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        shotCounter -= Time.deltaTime;
        if (shotCounter <= 0)
        {
            Instantiate(bullet, bulletPoint.position, bulletPoint.rotation);
            shotCounter = shotdelay;
        }
    }
}
