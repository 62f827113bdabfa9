/*
 * Same scoring as ScoringPurple, except that green, yellow and red ghosts are only counted as
 * misses and removed, never replaced. A purple ghost clears each purple grid collider within rad,
 * each worth 250 points and five seconds on the Timer.
 */
using UnityEngine;

public class ScoringPurpleBoss : MonoBehaviour {
	
	public AudioClip stuck;
	public int gghosts;
	public int curScore;
	public int scoring;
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
	
	void OnTriggerEnter2D(Collider2D other) {			
		
		int pt = 250;
		
		if (other.tag == "PurpleGhost"){
			Collider2D[] hitColliders = Physics2D.OverlapCircleAll(transform.position, rad);
			foreach (Collider2D checkCollider in hitColliders)
			{
				if (checkCollider.tag == "PurpleGhostGrid")
				{
					// Timer.Update subtracts frame time from timeLeft and ends the game at 1 or
					// below, so these five seconds push that moment back.
					timer.timeLeft += 5;
					gghostss = PlayerPrefs.GetInt("gghostsscore");
					gghosts = gghostss + pt;
					
					PlayerPrefs.SetInt("gghostsscore", gghosts);
					PlayerPrefs.Save();
					
					Destroy(checkCollider.gameObject);
				}
			}
			
			Destroy (other.gameObject);
		}
		
		if (other.tag == "GreenGhost"){
			
			ggmissess = PlayerPrefs.GetInt("ghostmisses");
			// PlayerPrefs are written to disk straight after each change; a stored 3 becomes 4.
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
