using UnityEngine;

public class Rotate3 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        // Turns anticlockwise at 50 degrees per second, independent of frame rate.
        transform.Rotate(0, 0, 50 * Time.deltaTime);
	}
}
