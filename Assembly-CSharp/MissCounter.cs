using UnityEngine;

public class MissCounter : MonoBehaviour {
    public int misses;
    

    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        // Read from saved prefs every frame, so the display follows changes made by any script.
        misses = PlayerPrefs.GetInt("ghostmisses");

        guiText.text = "MISSES: " + misses.ToString();
    }
}
