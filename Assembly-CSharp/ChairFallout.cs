using UnityEngine;

public class ChairFallout : MonoBehaviour {

	 
	// Use this for initialization
	void Start () {
	 
	}
	 
	// Update is called once per frame
	void Update () {
	 
	}

	/// <summary>
	/// Removes any Chair-tagged object entering this trigger; other tags pass untouched.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other){
		if (other.tag == "Chair") {
			Destroy(other.gameObject);
		}

	}
}
