using UnityEngine;

public class GhostAdd : MonoBehaviour {

	public int gscore;  
	public int maxscore = 66;

	// Use this for initialization
	void Start () {
	 
	}
	 
	// Update is called once per frame
	void Update () {
		// The saved score is 250 per ghost, so 66 ghosts needs 16500 points.
		gscore = PlayerPrefs.GetInt ("gghostsscore")/250;
		guiText.text = "GHOSTS: " + gscore; 
		if (gscore >= maxscore) {
			Application.LoadLevel ("level2");
				}
	}
}
