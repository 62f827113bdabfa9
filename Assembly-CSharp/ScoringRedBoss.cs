/*
 * Same scoring as ScoringRed, but green, yellow and purple ghosts are only counted as misses and
 * removed, with no replacement spawned. A red ghost clears each red grid collider within rad of
 * this object, each worth 250 points and five seconds on the Timer.
 */
using UnityEngine;

public class ScoringRedBoss : MonoBehaviour {
	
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
		
		if (other.tag == "RedGhost"){
			// Centred on this object with radius rad; if no red grid overlaps, the ghost still
			// disappears and nothing is scored.
			Collider2D[] hitColliders = Physics2D.OverlapCircleAll(transform.position, rad);
			foreach (Collider2D checkCollider in hitColliders)
			{
				if (checkCollider.tag == "RedGhostGrid")
				{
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
			// A missing ghostmisses key reads as 0, so the first miss saves 1.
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
		
		if (other.tag == "PurpleGhost"){
			
			ggmissess = PlayerPrefs.GetInt("ghostmisses");
			ggmisses = ggmissess + 1;
			
			PlayerPrefs.SetInt("ghostmisses", ggmisses);
			PlayerPrefs.Save();
			
			Destroy (other.gameObject);
		}
	}
}
