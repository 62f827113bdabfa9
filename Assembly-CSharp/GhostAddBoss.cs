using UnityEngine;

public class GhostAddBoss : MonoBehaviour {

	public int gscore;
	 
	// Use this for initialization
	void Start () {
	 
	}
	 
	// Update is called once per frame
	void Update () {
		// Display only; no score in this fight changes the scene.
		gscore = PlayerPrefs.GetInt ("gghostsscore")/250;
		guiText.text = "GHOSTS: " + gscore; 
	}
}
