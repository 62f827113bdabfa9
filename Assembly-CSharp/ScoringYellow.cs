/*
 * Scores ghosts that enter this trigger. A yellow ghost cashes in each yellow grid collider within
 * rad of this object. Any green, red or purple ghost counts as a miss and is replaced by a prefab
 * at its position and rotation, with red mapping to newghost3 and purple to newghost4. Points and
 * misses are read from PlayerPrefs, increased and saved on every event, so they carry across
 * scenes and sessions.
 */
using UnityEngine;

public class ScoringYellow : MonoBehaviour {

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
						// Each yellow grid collider in range pays once, so two give 500 points and
						// 10 seconds.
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
			ggmisses = ggmissess + 1;
			
			PlayerPrefs.SetInt("ghostmisses", ggmisses);
			PlayerPrefs.Save();
			
			Instantiate(newghost2, other.transform.position, other.transform.rotation);
			Destroy (other.gameObject);
		}
		
		if (other.tag == "RedGhost"){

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
