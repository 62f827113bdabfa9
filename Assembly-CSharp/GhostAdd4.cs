using UnityEngine;

public class GhostAdd4 : MonoBehaviour {

	public int gscore;
	public int maxscore = 66;
	
	// Use this for initialization
	void Start () {
		 
	}
	 
	// Update is called once per frame
	void Update () {
		// The saved score is 250 per ghost; reaching maxscore loads the hard boss.
		gscore = PlayerPrefs.GetInt ("gghostsscore")/250;
		guiText.text = "GHOSTS: " + gscore; 
		if (gscore >= maxscore) {
			Application.LoadLevel ("boss hard");
		}  
	}
}
