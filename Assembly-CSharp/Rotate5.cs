using UnityEngine;

public class Rotate5 : MonoBehaviour {

    public int anglesecond = 5;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
        // Positive values turn anticlockwise; 5 gives 5 degrees per second.
        transform.Rotate(0,0, anglesecond * Time.deltaTime);
	}
}
