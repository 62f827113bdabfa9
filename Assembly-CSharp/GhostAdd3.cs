using UnityEngine;

public class GhostAdd3 : MonoBehaviour {

	public int gscore;  
	public int maxscore = 66;
	
	// Use this for initialization
	void Start () {
		 
	}
	 
	// Update is called once per frame
	void Update () {
		// Checked every frame; 66 ghosts, that is 16500 points, loads the hard second level.
		gscore = PlayerPrefs.GetInt ("gghostsscore")/250;
		guiText.text = "GHOSTS: " + gscore; 
		if (gscore >= maxscore) {
			Application.LoadLevel ("level2 hard");
				}
	}
}
