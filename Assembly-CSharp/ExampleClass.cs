/*
 * Turns the object about z by vertical mouse movement × rotationSpeed, scaled by frame time.
 */
using UnityEngine;

public class ExampleClass : MonoBehaviour {


	public float rotationSpeed = 100;

	void Update() 
	{
		float rotation = Input.GetAxis ("Mouse Y") * rotationSpeed;
	
		rotation *= Time.deltaTime;

		transform.Rotate(0, 0, rotation);
	}
}
