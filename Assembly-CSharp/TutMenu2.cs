using UnityEngine;


//This script handles the buttons for the tutorial menu. 
//The buttons go to the previous or the next tutorial page.

public class TutMenu2 : MonoBehaviour
{
	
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
	/// Both buttons are 20% of the screen wide and 7% high. Only their positions come from the
	/// inspector fractions.
	/// </summary>
	void OnGUI ()
	{
		
		// background
		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), buttonimage);
		
		//button 1 = tut1
		if(GUI.Button(new Rect(Screen.width*x1, Screen.height*y1, Screen.width* 0.2f, Screen.height*0.07f), string.Empty, img1)){
			// PlayClipAtPoint spawns its own temporary source, so the click can keep playing after
			// LoadLevel replaces this scene.
			AudioSource.PlayClipAtPoint(buttonclick, transform.position);

			Application.LoadLevel("tut1");

		}
		
		//button 2 = tut3
		if(GUI.Button(new Rect(Screen.width*x2, Screen.height*y2, Screen.width* 0.2f, Screen.height*0.07f), string.Empty, img2)){
			AudioSource.PlayClipAtPoint(buttonclick, transform.position);

			Application.LoadLevel("tut3");

		}

		
	}
	
}
