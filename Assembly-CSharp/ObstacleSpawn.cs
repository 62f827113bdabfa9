/*
 * Spawns one of three assigned prefabs, picked at random, at this object's position, and repeats
 * forever.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class ObstacleSpawn : MonoBehaviour
{
    public GameObject[] group;
    public GameObject prefab;
    public GameObject prefab2;
    public GameObject prefab3;

    public virtual IEnumerator Start()
    {
        group[0] = prefab;
        group[1] = prefab2;
        group[2] = prefab3;
        while (true)
        {
            // The integer Range excludes its max, so waits are 1 to 4 seconds and indices are 0 to
            // 2. Scaled time also stops spawning at timeScale 0.
            yield return new WaitForSeconds(UnityEngine.Random.Range(1, 5));
            Instantiate(group[UnityEngine.Random.Range(0, 3)], transform.position, Quaternion.identity);
        }
    }

    public ObstacleSpawn()
    {
        group = new GameObject[3];
    }
}
