/*
 * Shows one image-styled button, sized as a fraction of the screen, that plays a click and returns
 * to the menu scene. Start resets the time scale to 1.
 */
using UnityEngine;

public class MenuCredits : MonoBehaviour {

	public GUIStyle img1;
	
	public float y1;
	public float x1;

    public AudioClip buttonclick;

	// Use this for initialization
	void Start () {
	
		Time.timeScale = 1;
	}
	
	void OnGUI () {
		if(GUI.Button(new Rect(Screen.width*x1,Screen.height*y1,Screen.width*.2f,Screen.height*.07f),string.Empty,img1))
		{

            AudioSource.PlayClipAtPoint(buttonclick, transform.position);
            Application.LoadLevel ("menu");
		}
		
	}
}
