/*
 * Scores ghosts that enter this trigger. A green ghost cashes in each green grid collider within
 * rad of this object. Any purple, yellow or red ghost counts as a miss and is replaced by a prefab
 * at its position and rotation. Both tallies live in PlayerPrefs and are read, bumped and saved on
 * each event.
 */
using UnityEngine;

public class ScoringGreen : MonoBehaviour {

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
				// Each matching collider pays out separately, so two grids in range give 500
				// points and add 10 seconds to the Timer countdown.
				if (checkCollider.tag == "GreenGhostGrid")
				{
						timer.timeLeft += 5;
						gghostss = PlayerPrefs.GetInt("gghostsscore");
						gghosts = gghostss + pt;

						PlayerPrefs.SetInt("gghostsscore", gghosts);
						PlayerPrefs.Save();

						Destroy(checkCollider.gameObject);
				}
			}

			
			// The ghost is destroyed even when no grid was in range, so it then scores nothing.
			Destroy (other.gameObject);
		}

		if (other.tag == "PurpleGhost"){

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
