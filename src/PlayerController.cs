using UnityEngine;

/// <summary>
/// The player: runs and faces on the horizontal axis, jumps when its flags allow, shoots orbs,
/// holds rage mode and keeps the point it respawns at.
/// </summary>
public class PlayerController : MonoBehaviour
{
    public float moveSpeed = 5f;
    public float jumpSpeed = 8f;
    public GameObject orb;
    public float orbSpeed = 10f;
    public int orbs;
    public GameObject rage;

    public Vector3 RespawnPoint;
    public bool inNOJUMPZONE;
    public bool CanJUMP = true;
    public bool isTouchingGround;
    public bool inRagemode;
    public bool twis_active;
    public bool inSWITCHZONE;
    public bool casSTAND = true;
    public bool loading;

    private Rigidbody2D myRigidbody;

    // Start is called before the first frame update
    void Start()
    {
        myRigidbody = GetComponent<Rigidbody2D>();
        RespawnPoint = transform.position;
    }

    // Update is called once per frame
    void Update()
    {
        rage.SetActive(inRagemode);

        // WAIT_TOGO clears loading when the loading screen ends; until then input is ignored.
        if (loading)
        {
            return;
        }

        float move = SimpleInput.GetAxis("Horizontal");
        if (move == 0f)
        {
            move = Input.GetAxis("Horizontal");
        }
        myRigidbody.velocity = new Vector2(move * moveSpeed, myRigidbody.velocity.y);
        // The sign of the x scale is the facing, which the camera and the orbs follow.
        if (move != 0f)
        {
            transform.localScale = new Vector3(Mathf.Sign(move) * Mathf.Abs(transform.localScale.x), transform.localScale.y, transform.localScale.z);
        }

        if ((SimpleInput.GetButtonDown("Jump") || Input.GetButtonDown("Jump")) && CanJUMP && isTouchingGround && casSTAND && !inNOJUMPZONE)
        {
            myRigidbody.velocity = new Vector2(myRigidbody.velocity.x, jumpSpeed);
        }

        // In a switch zone the same press works the switch (ground_activator) instead.
        if ((SimpleInput.GetButtonDown("Fire1") || SimpleInput.GetButtonDown("fireball") || Input.GetButtonDown("Fire1") || Input.GetButtonDown("fireball")) && orbs > 0 && !inSWITCHZONE)
        {
            GameObject shot = Instantiate(orb, transform.position, Quaternion.identity);
            shot.GetComponent<Rigidbody2D>().velocity = new Vector2(Mathf.Sign(transform.localScale.x) * orbSpeed, 0f);
            orbs -= 1;
        }
    }

    public void START_RAGE()
    {
        inRagemode = true;
    }

    public void add_to_orbs(int amount)
    {
        orbs += amount;
    }

    /// <summary>
    /// Lets go of the platform that sticky parented the player to.
    /// </summary>
    public void detach()
    {
        transform.parent = null;
    }

    private void OnCollisionEnter2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "ground")
        {
            isTouchingGround = true;
        }
    }

    private void OnCollisionExit2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "ground")
        {
            isTouchingGround = false;
        }
    }

    /// <summary>
    /// A checkpoint that the player touches becomes its respawn point.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.GetComponent<CheckpointController>() != null)
        {
            RespawnPoint = other.transform.position;
        }
    }
}
