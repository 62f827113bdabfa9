/*
 * Ends the game when a grid ghost enters this trigger. For each of the four grid-ghost tags, it
 * plays the death sound, freezes time, turns on the GameOverGUI component on this same object, and
 * removes the arrow and pause objects.
 */
using UnityEngine;

public class Fallout : MonoBehaviour {

	public AudioClip deathsound;
	public GameObject arrow;
	public GameObject pause;

	 
	// Use this for initialization
	void Start () {
	 
	}
	 
	// Update is called once per frame
	void Update () {
	 
	}

	void OnTriggerEnter2D(Collider2D other){
		if (other.tag == "GreenGhostGrid") {
			AudioSource.PlayClipAtPoint (deathsound,transform.position);
			// With time stopped, physics and time-scaled movement halt while the game-over buttons
			// are drawn.
			Time.timeScale = 0;
			// GameOverGUI must sit on this object; otherwise GetComponent gives null and this line
			// throws.
			GetComponent<GameOverGUI>().enabled = true;
			Destroy (arrow);
			Destroy (pause);
		}
		if (other.tag == "RedGhostGrid") {
			AudioSource.PlayClipAtPoint (deathsound,transform.position);
			Time.timeScale = 0;
			GetComponent<GameOverGUI>().enabled = true;
			Destroy (arrow);
			Destroy (pause);
		}
		if (other.tag == "YellowGhostGrid") {
			AudioSource.PlayClipAtPoint (deathsound,transform.position);
			Time.timeScale = 0;
			GetComponent<GameOverGUI>().enabled = true;
			Destroy (arrow);
			Destroy (pause);
		}
		if (other.tag == "PurpleGhostGrid") {
			AudioSource.PlayClipAtPoint (deathsound,transform.position);
			Time.timeScale = 0;
			GetComponent<GameOverGUI>().enabled = true;
			Destroy (arrow);
			Destroy (pause);
		}
		}

	}
