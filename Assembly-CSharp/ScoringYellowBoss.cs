/*
 * Same scoring as ScoringYellow, except that green, red and purple ghosts are only counted as
 * misses and removed, never replaced. A yellow ghost clears each yellow grid collider within rad,
 * each adding 250 points and five seconds to the Timer.
 */
using UnityEngine;

public class ScoringYellowBoss : MonoBehaviour {
	
	public AudioClip stuck;
	public int gghosts;
	public int gghostss;
	public int curScore;
	public int scoring;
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
		
		if (other.tag == "YellowGhost"){
			Collider2D[] hitColliders = Physics2D.OverlapCircleAll(transform.position, rad);
			foreach (Collider2D checkCollider in hitColliders)
			{
				if (checkCollider.tag == "YellowGhostGrid")
				{
					timer.timeLeft += 5;
					gghostss = PlayerPrefs.GetInt("gghostsscore");
					// GetInt returns 0 for a missing key, so the first cash-in stores 250; a
					// stored 750 becomes 1000.
					gghosts = gghostss + pt;
					
					PlayerPrefs.SetInt("gghostsscore", gghosts);
					PlayerPrefs.Save();
					
					Destroy(checkCollider.gameObject);
				}
			}
			
			// The ghost is removed whether or not any grid was in range.
			Destroy (other.gameObject);
		}
		
		if (other.tag == "GreenGhost"){
			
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
		
		if (other.tag == "PurpleGhost"){
			
			ggmissess = PlayerPrefs.GetInt("ghostmisses");
			ggmisses = ggmissess + 1;
			
			PlayerPrefs.SetInt("ghostmisses", ggmisses);
			PlayerPrefs.Save();
			
			Destroy (other.gameObject);
		}
	}
}
