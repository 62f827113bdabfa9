/*
 * Start screen with two image buttons that each zero the stored ghost score and miss count, play a
 * click, and load the normal or hard first level.
 */
using UnityEngine;

public class EasyHard : MonoBehaviour {
	
	public Texture BackgroundImage; 
	public GUIStyle Style1;
	public GUIStyle Style2;
	public float y1;
	public float y2;
	public float x1;
	public float x2;
	public AudioClip buttonclick;

	// Use this for initialization
	void Start () {
		// Time scale persists across scene loads, so this undoes a 0 left by a frozen scene.
		Time.timeScale = 1f;
	}
 
 
	void OnGUI()
	{
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height), BackgroundImage);
		// x1, y1, x2 and y2 are fractions of the screen size, and each button is 20% wide and 7%
		// high; for example, x1 = 0.4 on a 1000-pixel-wide screen puts the left edge at 400.
		if(GUI.Button(new Rect(Screen.width*x1,Screen.height*y1,Screen.width*0.2f,Screen.height*0.07f), "", Style1))
		{
			PlayerPrefs.SetInt ("gghostsscore",0);
			PlayerPrefs.Save ();
			PlayerPrefs.SetInt ("ghostmisses",0);
			PlayerPrefs.Save ();
			AudioSource.PlayClipAtPoint (buttonclick,transform.position);
			Application.LoadLevel ("run with group art");
		}
		if(GUI.Button(new Rect(Screen.width*x2,Screen.height*y2,Screen.width*0.2f,Screen.height*0.07f), "", Style2))
		{
			PlayerPrefs.SetInt ("gghostsscore",0);
			PlayerPrefs.Save ();
			PlayerPrefs.SetInt ("ghostmisses",0);
			PlayerPrefs.Save ();
			AudioSource.PlayClipAtPoint (buttonclick,transform.position);
			Application.LoadLevel ("level1 hard");
		}
	}
}
