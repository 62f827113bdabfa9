/*
 * Draws a full-screen background and three image buttons: Play, Tutorial and Credits. Each button
 * zeroes the persisted ghost score and miss counters, plays a click sound and loads its own scene.
 * Button positions come from screen fractions set in the inspector.
 */
using UnityEngine;

public class MainMenu : MonoBehaviour {

	public Texture  BackgroundImage;

	/*Play*/
	public GUIStyle Style1;
	/*Tutorial*/
	public GUIStyle Style2;
	/*Credits*/
	public GUIStyle Style3;

	/// <summary>
	/// Top edges of the three buttons as fractions of screen height, so 0.5 puts a button's top at
	/// mid-screen.
	/// </summary>
	public float y1;
	public float y2;
	public float y3;

    public float x1;
    public float x2;
    public float x3;

    public AudioClip buttonclick;

	// Use this for initialization
	void Start () {
	
		// Death in the player health scripts sets timeScale to 0, and that value stays in effect
		// after a scene load, so the menu restores normal speed.
		Time.timeScale = 1;
	}
	
	void OnGUI () {
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),BackgroundImage);
		
		/*Play*/
		if(GUI.Button(new Rect(Screen.width*x1,Screen.height*y1,Screen.width*.2f,Screen.height*.07f),string.Empty,Style1))
		{

            
            // Both counters are cleared before the new scene loads, so it starts from zero.
            PlayerPrefs.SetInt("gghostsscore", 0);
            PlayerPrefs.Save();
            PlayerPrefs.SetInt("ghostmisses", 0);
            PlayerPrefs.Save();


            AudioSource.PlayClipAtPoint(buttonclick, transform.position);

			Application.LoadLevel ("run with group art");
		}
		
		/*Tutorial*/
		if(GUI.Button(new Rect(Screen.width*x2,Screen.height*y2,Screen.width*.2f,Screen.height*.07f),string.Empty,Style2))
		{

            PlayerPrefs.SetInt("gghostsscore", 0);
            PlayerPrefs.Save();
            PlayerPrefs.SetInt("ghostmisses", 0);
            PlayerPrefs.Save();


            AudioSource.PlayClipAtPoint(buttonclick, transform.position);

			Application.LoadLevel ("tut1");
		}
		
		/*Credits*/
		if(GUI.Button(new Rect(Screen.width*x3,Screen.height*y3,Screen.width*.2f,Screen.height*.07f),string.Empty,Style3))
		{

            PlayerPrefs.SetInt("gghostsscore", 0);
            PlayerPrefs.Save();
            PlayerPrefs.SetInt("ghostmisses", 0);
            PlayerPrefs.Save();


            AudioSource.PlayClipAtPoint(buttonclick, transform.position);

			Application.LoadLevel ("credits");
		}
		
	}
}
