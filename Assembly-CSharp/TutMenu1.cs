using UnityEngine;

//This script handles the buttons for the tutorial menu. 
//The buttons go back to the menu or on to the next tutorial page.

public class TutMenu1 : MonoBehaviour {
	
	public Texture buttonimage; // background texture
	
	//styles for buttons
	public GUIStyle img1;
	public GUIStyle img2;
	
	//button 1 position
	public float y1;
	public float x1;
	//button 2 position
	public float y2;
	public float x2;
	
	//audio for buttons
	public AudioClip buttonclick;
	
	//reset timescale
	void Start()
	{
		// Scenes reached after a pause may have timeScale at 0. Restoring it to 1 here keeps
		// time-driven code in this scene running.
		Time.timeScale = 1;
	}
	
	/// <summary>
	/// Button rects scale with the screen, so x1 and y1 are fractions of it. For example, x1 = 0.4
	/// on a 1000-pixel-wide screen puts the left edge at 400.
	/// </summary>
	void OnGUI () {
		
		// background
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), buttonimage);
		
		//button 1 = menu
		if(GUI.Button(new Rect(Screen.width*x1, Screen.height*y1, Screen.width* 0.2f, Screen.height*0.07f), string.Empty, img1)){
			// PlayClipAtPoint spawns its own temporary source, so the click can keep playing after
			// LoadLevel replaces this scene.
			AudioSource.PlayClipAtPoint(buttonclick, transform.position);

			Application.LoadLevel("menu");

		}
		
		//button 2 = tut2
		if(GUI.Button(new Rect(Screen.width*x2, Screen.height*y2, Screen.width* 0.2f, Screen.height*0.07f), string.Empty, img2)){
			AudioSource.PlayClipAtPoint(buttonclick, transform.position);

			Application.LoadLevel("tut2");

		}
		
		
	}
	
}
