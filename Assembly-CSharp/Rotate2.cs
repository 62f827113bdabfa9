using UnityEngine;

public class Rotate2 : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

        // Turns clockwise at 45 degrees per second, independent of frame rate.
        transform.Rotate(0,0,-45 * Time.deltaTime);
	}
}
