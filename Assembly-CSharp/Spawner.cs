using UnityEngine;
using System.Collections;

/// <summary>
/// Fills the group slots from three prefabs, then repeatedly triggers the boss attack animation.
/// </summary>
public class Spawner : MonoBehaviour {
	public GameObject[] group;
	public GameObject prefab1;
	public GameObject prefab2;
	public GameObject prefab3;
	public BossHealth bhealth;

	// Use this for initialization
	IEnumerator Start () {
		// group must have at least three slots set in the Inspector, or these writes throw.
		group[0] = prefab1;
		group[1] = prefab2;
		group[2] = prefab3;
		while (true)
		{
			// Random.Range with ints excludes the maximum, so the wait is 8 to 11 whole seconds.
			yield return new WaitForSeconds(Random.Range(8, 12));
			bhealth.animate.SetBool ("Attack", true);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
