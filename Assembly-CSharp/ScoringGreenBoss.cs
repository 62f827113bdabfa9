/*
 * Same scoring as ScoringGreen, except that wrong-colour ghosts are only removed, never replaced.
 * A green ghost entering the trigger clears each green grid collider within rad, giving 250 points
 * and five extra seconds per grid. A purple, yellow or red ghost adds one to the stored miss
 * count. Scores and misses are kept in PlayerPrefs and saved at once.
 */
using UnityEngine;

public class ScoringGreenBoss : MonoBehaviour {
	
	public AudioClip stuck;
	public int gghosts;
	public int gghostss;
	public int ggmisses;
	public int ggmissess;
	public GameObject newghost;
	public GameObject newghost2;
	public GameObject newghost3;
	public GameObject newghost4;
	public Timer timer;
	public float rad = 1.0F;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void FixedUpdate() {
		
	}
	
	void OnTriggerEnter2D(Collider2D other) {			
		
		int pt = 250;
		
		if (other.tag == "GreenGhost"){
			Collider2D[] hitColliders = Physics2D.OverlapCircleAll(transform.position, rad);
			foreach (Collider2D checkCollider in hitColliders)
			{
				if (checkCollider.tag == "GreenGhostGrid")
				{
					timer.timeLeft += 5;
					gghostss = PlayerPrefs.GetInt("gghostsscore");
					// GetInt yields 0 when the key is missing, so a first cash-in stores 250; a
					// stored 500 becomes 750.
					gghosts = gghostss + pt;
					
					PlayerPrefs.SetInt("gghostsscore", gghosts);
					PlayerPrefs.Save();
					
					Destroy(checkCollider.gameObject);
				}
			}
			
			
			Destroy (other.gameObject);
		}
		
		if (other.tag == "PurpleGhost"){
			
			ggmissess = PlayerPrefs.GetInt("ghostmisses");
			// A missing key reads as 0, so the first miss saves 1.
			ggmisses = ggmissess + 1;
			
			PlayerPrefs.SetInt("ghostmisses", ggmisses);
			PlayerPrefs.Save();

			Destroy (other.gameObject);
		}
		
		if (other.tag == "YellowGhost"){
			
			ggmissess = PlayerPrefs.GetInt("ghostmisses");
			ggmisses = ggmissess + 1;
			
			PlayerPrefs.SetInt("ghostmisses", ggmisses);
			PlayerPrefs.Save();
			
			Destroy (other.gameObject);
		}
		
		if (other.tag == "RedGhost"){
			
			ggmissess = PlayerPrefs.GetInt("ghostmisses");
			ggmisses = ggmissess + 1;
			
			PlayerPrefs.SetInt("ghostmisses", ggmisses);
			PlayerPrefs.Save();
			
			Destroy (other.gameObject);
		}
	}
}
