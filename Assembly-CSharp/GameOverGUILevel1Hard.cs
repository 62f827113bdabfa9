/*
 * Game-over menu for the hard first level: Replay reloads that level and Main Menu opens the menu.
 * Both reset time scale and zero the stored score and miss count. Quit exits the application.
 */
using UnityEngine;

public class GameOverGUILevel1Hard : MonoBehaviour {

	public AudioClip buttonsound; 
	public Font font;
	
	void OnGUI() {
		GUI.skin.button.font = font;
		if (GUI.Button (new Rect (Screen.width / 2 - 250, Screen.height / 2 - 100, 500, 50), "Replay?")) {
			Time.timeScale = 1;
			// The score is zeroed so the reloaded level's counter starts fresh.
			PlayerPrefs.SetInt ("gghostsscore",0);
			PlayerPrefs.Save ();
			PlayerPrefs.SetInt ("ghostmisses",0);
			PlayerPrefs.Save ();
			Application.LoadLevel ("level1 hard");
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
