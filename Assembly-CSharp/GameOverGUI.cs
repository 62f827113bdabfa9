/*
 * Game-over menu with three centred 500×50 buttons. Replay and Main Menu restore time scale, zero
 * the stored ghost score and miss count, then load the normal first level or the menu. Quit Game
 * exits.
 */
using UnityEngine;

public class GameOverGUI : MonoBehaviour {

	public AudioClip buttonsound; 
	public Font font;

	void OnGUI() {
		GUI.skin.button.font = font;
		if (GUI.Button (new Rect (Screen.width / 2 - 250, Screen.height / 2 - 100, 500, 50), "Replay?")) {
						// Time scale stays at 0 across the load unless reset here.
						Time.timeScale = 1;
						PlayerPrefs.SetInt ("gghostsscore",0);
						PlayerPrefs.Save ();
						PlayerPrefs.SetInt ("ghostmisses",0);
						PlayerPrefs.Save ();
						Application.LoadLevel ("run with group art");
		}
		if (GUI.Button (new Rect (Screen.width / 2 - 250, Screen.height / 2 - 30, 500, 50), "Main Menu")) {
						Time.timeScale = 1;
						PlayerPrefs.SetInt ("gghostsscore",0);
						PlayerPrefs.Save ();
						PlayerPrefs.SetInt ("ghostmisses",0);
						PlayerPrefs.Save ();
		Application.LoadLevel ("menu");
				}
		if (GUI.Button (new Rect (Screen.width / 2 - 250, Screen.height / 2 + 50, 500, 50), "Quit Game")) {
						Application.Quit ();
				}

		}

}
