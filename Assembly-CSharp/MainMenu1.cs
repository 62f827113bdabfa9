/*
 * Works like the three-button menu plus a Quit button, and Play here loads the easyhard scene.
 * Every button, Quit included, zeroes the persisted ghost score and miss counters and plays a
 * click before acting. Each button's top-left corner is an inspector fraction of the screen size,
 * and its size is a fixed share of it.
 */
using UnityEngine;

public class MainMenu1 : MonoBehaviour {

	public Texture  BackgroundImage;

	/*Play*/
	public GUIStyle Style1;
	/*Tutorial*/
	public GUIStyle Style2;
	/*Credits*/
	public GUIStyle Style3;
	/*Quit*/
	public GUIStyle Style4;

	/// <summary>
	/// Top edges as fractions of screen height. Each button is 20% of the screen wide and 7% high,
	/// so on 1920x1080 with x1 = 0.4 and y1 = 0.5, Play spans 768 to 1152 across and 540 to about
	/// 616 down.
	/// </summary>
	public float y1;
	public float y2;
	public float y3;
	public float y4;

    public float x1;
    public float x2;
    public float x3;
    public float x4;

    public AudioClip buttonclick;

	// Use this for initialization
	void Start () {
	
		// Restores normal speed in case a previous scene's Death left timeScale at 0.
		Time.timeScale = 1;
	}
	
	void OnGUI () {
		GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),BackgroundImage);
		
		/*Play*/
		if(GUI.Button(new Rect(Screen.width*x1,Screen.height*y1,Screen.width*.2f,Screen.height*.07f),string.Empty,Style1))
		{

            PlayerPrefs.SetInt("gghostsscore", 0);
            PlayerPrefs.Save();
            PlayerPrefs.SetInt("ghostmisses", 0);
            PlayerPrefs.Save();


            AudioSource.PlayClipAtPoint(buttonclick, transform.position);

			Application.LoadLevel ("easyhard");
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
		
		/*Quit*/
		if(GUI.Button(new Rect(Screen.width*x4,Screen.height*y4,Screen.width*.2f,Screen.height*.07f),string.Empty,Style4))
		{
            PlayerPrefs.SetInt("gghostsscore", 0);
            PlayerPrefs.Save();
            PlayerPrefs.SetInt("ghostmisses", 0);
            PlayerPrefs.Save();


            AudioSource.PlayClipAtPoint(buttonclick, transform.position);

			// Application.Quit does nothing while running inside the editor, but the reset and
			// click above still happen.
			Application.Quit();
		}
		
	}
}
