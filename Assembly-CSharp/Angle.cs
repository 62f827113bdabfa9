using UnityEngine;

public class Angle : MonoBehaviour {
 
	public float dir = 1f;

	 
	// Use this for initialization
	void Start () {
		 
	}
	 
	// Update is called once per frame
	void Update () {
		 
		 
	}

	void OnTriggerEnter2D(Collider2D ceiling){
		if (ceiling.tag == "Ceiling") {
			transform.position = new Vector3 (transform.position.x, transform.position.y-1 * dir, transform.position.z );
		}

	}

}
