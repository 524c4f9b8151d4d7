/*
 * A switch the player works while standing in its trigger zone. Entering shows a prompt and flags
 * the player, and leaving undoes both. Presses of Fire1 or fireball from either input source
 * toggle the switch.
 */
using UnityEngine;

public class ground_activator : MonoBehaviour
{
    public GameObject theground;
    public GameObject showText;
    public Sprite closed;
    public Sprite open;
    private SpriteRenderer switchSpriteRenderer;
    public bool checkPointReached;
    PlayerController player;
    public bool switch_OPEN;
    public bool inzone;
    CameraController cam;
    LevelManager lv;

    // Start is called before the first frame update
    void Start()
    {
        switchSpriteRenderer = GetComponent<SpriteRenderer>();
        switchSpriteRenderer.sprite = closed;
        player = FindObjectOfType<PlayerController>();
        cam = FindObjectOfType<CameraController>();
        lv = FindObjectOfType<LevelManager>();
    }

    // Update is called once per frame
    void Update()
    {
        // Presses outside the zone are ignored. Each press inside flips switch_OPEN and plays the
        // switch sound.
        if (SimpleInput.GetButtonDown("Fire1") || SimpleInput.GetButtonDown("fireball") || Input.GetButtonDown("Fire1") || Input.GetButtonDown("fireball")) 
        {
            if (inzone == true)
            {
                // Starting from false, the first press only arms the switch and keeps the closed
                // sprite. The second press shows the open sprite, shakes the camera and turns the
                // ground on, and then the cycle repeats.
                if (switch_OPEN == false)
                {
                    switchSpriteRenderer.sprite = closed;
                    switch_OPEN = true;
                    lv.switch_sound();
                }

                else
                {
                    switchSpriteRenderer.sprite = open;
                    switch_OPEN = false;
                    lv.switch_sound();
                    cam.ShakeCamera(0.2f, 1f);
                    theground.SetActive(true);
                }
            }

        }
    }

    public void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            player.inSWITCHZONE = true;
            inzone = true;
            showText.SetActive(true);
        }
    }
    public void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            player.inSWITCHZONE = false;
            inzone = false;
            showText.SetActive(false);
        }
    }
}
