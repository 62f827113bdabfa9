/*
 * Scores ghosts that enter this trigger. A purple ghost cashes in each purple grid collider within
 * rad of this object for 250 points and five more seconds on the Timer. Any green, yellow or red
 * ghost counts as a miss and is replaced by a prefab at its position and rotation. Points and
 * misses are kept in PlayerPrefs under the same keys the other colour scorers use, so they all add
 * to one running total.
 */
using UnityEngine;

public class ScoringPurple : MonoBehaviour {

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
			// The search centres on this object, not on the ghost; with no purple grid in range
			// the ghost is destroyed for nothing.
			Collider2D[] hitColliders = Physics2D.OverlapCircleAll(transform.position, rad);
			foreach (Collider2D checkCollider in hitColliders)
			{
				if (checkCollider.tag == "PurpleGhostGrid")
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

		if (other.tag == "RedGhost"){

			ggmissess = PlayerPrefs.GetInt("ghostmisses");
			ggmisses = ggmissess + 1;
			
			PlayerPrefs.SetInt("ghostmisses", ggmisses);
			PlayerPrefs.Save();

			Instantiate(newghost4, other.transform.position, other.transform.rotation);
			Destroy (other.gameObject);
		}
		}
}
