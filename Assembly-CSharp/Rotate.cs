using UnityEngine;

public class Rotate : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        // Turns clockwise at 15 degrees per second, independent of frame rate.
        transform.Rotate(0, 0, -15 * Time.deltaTime);
	}
}
