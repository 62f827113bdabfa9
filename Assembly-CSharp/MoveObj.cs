/*
 * Shifts every ghost grid left whenever the shared miss counter reaches five, then resets the
 * counter. Each frame it collects all objects with the four grid tags and reads "ghostmisses",
 * which OutOfBounds raises by one for each escaped ghost.
 */
using UnityEngine;

public class MoveObj : MonoBehaviour {

    public GameObject[] objectlist;
    public GameObject[] objectlist2;
    public GameObject[] objectlist3;
    public GameObject[] objectlist4;
    public int misscount;
    /// <summary>
    /// World units each grid object moves left per shift. At 0.3, an object at x = 2.0 ends at x =
    /// 1.7.
    /// </summary>
    public float distance = 0.3f;


	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

        // Searched again every frame so grid objects added or removed since the last frame are
        // included; an empty result just skips its loop.
        objectlist = GameObject.FindGameObjectsWithTag("GreenGhostGrid");
        objectlist2 = GameObject.FindGameObjectsWithTag("RedGhostGrid");
        objectlist3 = GameObject.FindGameObjectsWithTag("YellowGhostGrid");
        objectlist4 = GameObject.FindGameObjectsWithTag("PurpleGhostGrid");

        misscount = PlayerPrefs.GetInt("ghostmisses");
        // Only a count of exactly 5 triggers the shift, and a count already past 5 is left alone.
        // The reset to 0 happens inside the loops, so if no grid objects are found the count stays
        // at 5 and is checked again next frame.
        if (misscount == 5)
        {
            foreach (GameObject obj in objectlist)
            {
                obj.transform.position = new Vector3(obj.transform.position.x - (1 * distance), obj.transform.position.y, obj.transform.position.z);
                PlayerPrefs.SetInt("ghostmisses", 0);
                PlayerPrefs.Save();
            }

            foreach (GameObject obj in objectlist2)
            {
                obj.transform.position = new Vector3(obj.transform.position.x - (1 * distance), obj.transform.position.y, obj.transform.position.z);
                PlayerPrefs.SetInt("ghostmisses", 0);
                PlayerPrefs.Save();
            }

            foreach (GameObject obj in objectlist3)
            {
                obj.transform.position = new Vector3(obj.transform.position.x - (1 * distance), obj.transform.position.y, obj.transform.position.z);
                PlayerPrefs.SetInt("ghostmisses", 0);
                PlayerPrefs.Save();
            }

            foreach (GameObject obj in objectlist4)
            {
                obj.transform.position = new Vector3(obj.transform.position.x - (1 * distance), obj.transform.position.y, obj.transform.position.z);
                PlayerPrefs.SetInt("ghostmisses", 0);
                PlayerPrefs.Save();
            }
        }
    }
}
