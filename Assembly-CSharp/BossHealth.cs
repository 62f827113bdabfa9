/*
 * Reacts to ghost projectiles hitting the boss: each of the four ghost tags sets the Hit animator
 * flag and destroys the ghost, and also sets Death when health is at most 1. Hit lowers health and
 * clears the flag, Attack spawns a random group and clears its flag, and Death shows the win
 * object, removes the boss and freezes time.
 */
using UnityEngine;
using System.Collections;

public class BossHealth : MonoBehaviour {

	public int health = 1;
	public Animator animate;
	public GameObject pause;
	public Spawner spawn;
	public GameObject win;
	 
	// Use this for initialization
	void Start () {
	 
	}
	 
	// Update is called once per frame
	void Update () {
						  
	}

	void OnTriggerEnter2D(Collider2D other) {
		if (other.tag == "GreenGhost") {
			animate.SetBool("Hit",true);
			Destroy(other.gameObject);

			// With the default health of 1, the very first hit also raises Death.
			if (health <= 1) {
				animate.SetBool ("Death",true);
			}
		}
		if (other.tag == "YellowGhost") {
			animate.SetBool("Hit",true);
			Destroy(other.gameObject);
			
			if (health <= 1) {
				animate.SetBool ("Death",true);
			}
		}
		
		if (other.tag == "RedGhost") {
			animate.SetBool("Hit",true);
			Destroy(other.gameObject);
			
			if (health <= 1) {
				animate.SetBool ("Death",true);
			}
		}
		if (other.tag == "PurpleGhost") {
			animate.SetBool("Hit",true);
			Destroy(other.gameObject);
			
			if (health <= 1) {
				animate.SetBool ("Death",true);
			}
		}
	 }

	IEnumerator Hit () {
		// Health is lowered only here, not at the moment of collision.
		health--;
		animate.SetBool ("Hit",false);
		yield return new WaitForSeconds (1);

	}

	IEnumerator Attack () {
		// The integer overload of Random.Range excludes its upper bound, so only indices 0, 1 and
		// 2 of spawn.group are chosen.
		Instantiate (spawn.group[Random.Range(0,3)],spawn.transform.position,Quaternion.identity);
		yield return new WaitForSeconds (.09f);
		animate.SetBool ("Attack",false);
						 
	}

	void Death () {
		Instantiate (win,new Vector3 (-4.0f,5.0f,-9.0f),Quaternion.identity);
		animate.SetBool ("Death",false);
		Destroy (gameObject);
		// Time scale is global, so everything time-scaled stays frozen until another script sets
		// it back to 1.
		Time.timeScale = 0;
	}
}
