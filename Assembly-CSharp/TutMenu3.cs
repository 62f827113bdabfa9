using UnityEngine;

//This script handles the button for the last tutorial page. 
//The button goes back to the previous tutorial page.

public class TutMenu3 : MonoBehaviour {
	
	public Texture buttonimage;
	
	//styles for buttons
	public GUIStyle img1;
	
	//button 1 position
	public float y1;
	public float x1;
	
	//audio for buttons
	public AudioClip buttonclick;
	
	//reset timescale
	void Start()
	{
		Time.timeScale = 1;
	}
	
	/// <summary>
	/// The background is drawn before the button so the button renders on top of it.
	/// </summary>
	void OnGUI () {

		GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), buttonimage);

		//button 1 = tut2
		if(GUI.Button(new Rect(Screen.width*x1, Screen.height*y1, Screen.width* 0.2f, Screen.height*0.07f), string.Empty, img1)){
			// PlayClipAtPoint spawns its own temporary source, so the click can keep playing after
			// the scene switch.
			AudioSource.PlayClipAtPoint(buttonclick, transform.position);


			Application.LoadLevel("tut2");

		}

	
	}
	
}
