using UnityEngine;

/// <summary>
/// Countdown shown as on-screen text. At 1 second or less it ends the game.
/// </summary>
public class Timer : MonoBehaviour {

	public float timeLeft = 31;
	public AudioClip death;
	public GameObject arrow;
	public GameObject pause;
	// Update is called once per frame
	void Update () {

		
		timeLeft -= Time.deltaTime;
		// At 1 second or less the game ends and the display shows 0. The countdown then stops, so
		// the game ends once.
		if (timeLeft <= 1) {
				
				AudioSource.PlayClipAtPoint(death, transform.position);
				Time.timeScale = 0;
				transform.gameObject.GetComponent<GameOverGUI>().enabled=true;		
				Destroy (arrow);
				Destroy (pause);
				enabled = false;
		}
		
		
		// The cast truncates, so 4.9 seconds shows as 4.
		guiText.text = "TIME: " + (int)timeLeft;
		
	}
}
