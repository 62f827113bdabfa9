using UnityEngine;

public class Rotate4 : MonoBehaviour {

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        // Turns clockwise at 40 degrees per second, independent of frame rate.
        transform.Rotate(0, 0, -40 * Time.deltaTime);
    }
}
