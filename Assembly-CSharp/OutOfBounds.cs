/*
 * Counts ghosts that reach this trigger as misses. For each of the four ghost tags, it adds one to
 * the persisted "ghostmisses" count, saves it and destroys the ghost. Colliders with any other tag
 * are ignored. MoveObj and MissCounter read the same key.
 */
using UnityEngine;

public class OutOfBounds : MonoBehaviour {

    public int ggmisses;
    public int ggmissess;


    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        
	}

    void FixedUpdate()
    {

    }

    void OnTriggerEnter2D(Collider2D other)
    {

        if (other.tag == "GreenGhost")
        {
            // GetInt gives 0 when the key is missing. A stored 4 becomes 5, the value MoveObj
            // reacts to.
            ggmissess = PlayerPrefs.GetInt("ghostmisses");
            ggmisses = ggmissess + 1;
            PlayerPrefs.SetInt("ghostmisses", ggmisses);
            PlayerPrefs.Save();
            Destroy(other.gameObject);
        }
        
        if (other.tag == "PurpleGhost")
        {
            ggmissess = PlayerPrefs.GetInt("ghostmisses");
            ggmisses = ggmissess + 1;
            PlayerPrefs.SetInt("ghostmisses", ggmisses);
            PlayerPrefs.Save();
            Destroy(other.gameObject);
        }

        if (other.tag == "YellowGhost")
        {
            ggmissess = PlayerPrefs.GetInt("ghostmisses");
            ggmisses = ggmissess + 1;
            PlayerPrefs.SetInt("ghostmisses", ggmisses);
            PlayerPrefs.Save();
            Destroy(other.gameObject);
        }
        
        if (other.tag == "RedGhost")
        {
            ggmissess = PlayerPrefs.GetInt("ghostmisses");
            ggmisses = ggmissess + 1;
            PlayerPrefs.SetInt("ghostmisses", ggmisses);
            PlayerPrefs.Save();
            Destroy(other.gameObject);
        }

    }
}
