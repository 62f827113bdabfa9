/*
 * Spawns one of three assigned prefabs, picked at random, at this object's position, and repeats
 * forever at long intervals.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class ObstacleSpawnBoss : MonoBehaviour
{
    public GameObject[] group;
    public GameObject prefab1;
    public GameObject prefab2;
    public GameObject prefab3;

    public virtual IEnumerator Start()
    {
        group[0] = prefab1;
        group[1] = prefab2;
        group[2] = prefab3;
        while (true)
        {
            // The integer Range excludes its max, so waits are 10 to 14 whole seconds and the pick
            // is index 0, 1 or 2.
            yield return new WaitForSeconds(UnityEngine.Random.Range(10, 15));
            Instantiate(group[UnityEngine.Random.Range(0, 3)], transform.position, Quaternion.identity);
        }
    }

    public ObstacleSpawnBoss()
    {
        group = new GameObject[3];
    }
}
