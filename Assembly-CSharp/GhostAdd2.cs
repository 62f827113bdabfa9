using UnityEngine;

public class GhostAdd2 : MonoBehaviour {

	public int gscore;
	public int maxscore = 66;
	 
	// Use this for initialization
	void Start () {
	 
	}
	 
	// Update is called once per frame
	void Update () {
		// Integer division: 16499 points still shows 65 ghosts and does not advance.
		gscore = PlayerPrefs.GetInt ("gghostsscore")/250;
		guiText.text = "GHOSTS: " + gscore; 
		if (gscore >= maxscore) {
			Application.LoadLevel ("boss");
		}  
	}
}
