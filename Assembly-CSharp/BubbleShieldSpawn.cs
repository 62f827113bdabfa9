/*
 * On start, places one of four prefabs picked at random at this object's position and parents it
 * here so it follows this object.
 */
using UnityEngine;

public class BubbleShieldSpawn : MonoBehaviour {

	public Transform shotPrefab,shotPrefab2,shotPrefab3,shotPrefab4;

	// Use this for initialization
	void Start () {

		Transform[] transformarray={shotPrefab,shotPrefab2,shotPrefab3,shotPrefab4};
		Transform t = transformarray[Random.Range(0,transformarray.Length)];
		Transform thechosenone = Instantiate(t,transform.position,Quaternion.identity) as Transform;
		thechosenone.transform.parent = gameObject.transform;
		                                 
		
	}
}
