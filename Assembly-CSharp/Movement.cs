/*
 * Drives a 2D rigidbody at a constant velocity: BulletMovement stores direction times speed, and
 * every physics step reapplies it without z.
 */
using UnityEngine;

public class Movement : MonoBehaviour {

    public Vector3 move;
    public float speed = 1f;
    
	
	// Update is called once per frame
	void Update () {
	
	}

    void FixedUpdate()
    {
            rigidbody2D.velocity =  move;
        
    }

    public void BulletMovement (Vector3 pDir)
    {
        move = pDir * speed;
    }
}
