/*
 * Handles the player's jump. Each physics step tests for ground under groundCheck and passes the
 * result and vertical speed to the animator. A Jump press while grounded pushes the body upward.
 */
using UnityEngine;

public class PlayerControllerScript : MonoBehaviour {

    public Animator animate;
    
    public AudioClip jump1;
    public AudioClip jump2;

    private bool grounded = false;
    public Transform groundCheck;
    public LayerMask whatIsGround;
    private float groundRadius = 0.2f;
    public float jumpForce = 1000;

    // Use this for initialization
    void Start () {

        Time.timeScale = 1;
	
	}

    void FixedUpdate()
    {
        // True if any collider on the whatIsGround layers lies within 0.2 units of groundCheck.
        grounded = Physics2D.OverlapCircle(groundCheck.position, groundRadius, whatIsGround);
        animate.SetBool("Ground", grounded);
        animate.SetFloat("vSpeed", rigidbody2D.velocity.y);
    }
	
	// Update is called once per frame
	void Update () {

        if (grounded && Input.GetButtonDown("Jump")) 
        {

            // Cleared at once so the animator leaves its grounded state before the next physics
            // step checks again.
            animate.SetBool("Ground", false);
            
                    // A single upward push of jumpForce, applied once and not held.
                    rigidbody2D.AddForce(new Vector2(0, jumpForce));
                    AudioSource.PlayClipAtPoint(jump1, transform.position);
        }

    }
}
