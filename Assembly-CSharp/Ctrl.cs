/*
 * Tilts the object about z with the arrow keys at 20 × speed degrees per second, within a 5.5 to
 * 60 degree range.
 */
using UnityEngine;

public class Ctrl : MonoBehaviour {
    
    public float speed = 5f;
    
    void Update () {
     
		if (Input.GetKey(KeyCode.UpArrow))
		{
			if (this.transform.eulerAngles.z <60f)
			{
				transform.Rotate(0, 0, 20f * Time.deltaTime * speed);
			}
		}
		if (Input.GetKey(KeyCode.DownArrow))
		{
			if (this.transform.eulerAngles.z > 5.5)
			{
				transform.Rotate(0, 0, -20f * Time.deltaTime * speed);
			}
         
		}
	}
}
