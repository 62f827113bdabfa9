using UnityEngine;

//This script handles the buttons for the win menu. 
// if the player somehow forgot what the game is about, simply touch the menu at the win screen to go back menu screen.

public class WinMenu : MonoBehaviour {
	
	public Texture BackgroundImage;
	public GUIStyle Style1;
	
	public float y1;
	public float x1;
	
	
	public AudioClip buttonclick;
	
	void Start () {
		
		
		
	}
	
	void OnGUI () {
		
		// background
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), BackgroundImage);

		// Scores are cleared only when the button is pressed. Leaving the win screen any other way
		// keeps the stored values.
		if(GUI.Button(new Rect(Screen.width*x1, Screen.height*y1, Screen.width* 0.2f, Screen.height*0.07f), string.Empty, Style1)){

			//set the score and miss count to zero
			PlayerPrefs.SetInt ("gghostsscore", 0);
			PlayerPrefs.Save ();
			PlayerPrefs.SetInt ("ghostmisses", 0);
			PlayerPrefs.Save ();
			
			AudioSource.PlayClipAtPoint(buttonclick, transform.position);
			
			Application.LoadLevel("menu");
			
		}

	}
		
	
}
