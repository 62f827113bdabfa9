/*
 * Scores ghosts that enter this trigger. A red ghost cashes in each red grid collider within rad
 * of this object. Any green, yellow or purple ghost counts as a miss and is replaced by a prefab
 * at its position and rotation, with yellow mapping to newghost3 and purple to newghost4. Points
 * go to the shared gghostsscore key and misses to ghostmisses, both saved as soon as they change.
 */
using UnityEngine;

public class ScoringRed : MonoBehaviour {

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
			Collider2D[] hitColliders = Physics2D.OverlapCircleAll(transform.position, rad);
			foreach (Collider2D checkCollider in hitColliders)
			{
				if (checkCollider.tag == "RedGhostGrid")
				{
						// Runs once per red grid collider found, so three in range give 750 points
						// and 15 seconds.
						timer.timeLeft += 5;
						gghostss = PlayerPrefs.GetInt("gghostsscore");
						// A stored 1000 becomes 1250.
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
			ggmisses = ggmissess + 1;
			
			PlayerPrefs.SetInt("ghostmisses", ggmisses);
			PlayerPrefs.Save();
			
			Instantiate(newghost2, other.transform.position, other.transform.rotation);
			Destroy (other.gameObject);
		}
		
		if (other.tag == "YellowGhost"){
			
			ggmissess = PlayerPrefs.GetInt("ghostmisses");
			ggmisses = ggmissess + 1;
			
			PlayerPrefs.SetInt("ghostmisses", ggmisses);
			PlayerPrefs.Save();
			
			Instantiate(newghost3, other.transform.position, other.transform.rotation);
			Destroy (other.gameObject);
		}
		
		if (other.tag == "PurpleGhost"){

			ggmissess = PlayerPrefs.GetInt("ghostmisses");
			ggmisses = ggmissess + 1;
			
			PlayerPrefs.SetInt("ghostmisses", ggmisses);
			PlayerPrefs.Save();

			Instantiate(newghost4, other.transform.position, other.transform.rotation);
			Destroy (other.gameObject);
		}
		}
}
