/*
 * On each Fire1 press, spawns one of four prefabs picked at random at this object's position. The
 * bubble held from the previous shot is launched along this transform's right axis. The new
 * bubble's Movement component then becomes the held one.
 */
using UnityEngine;

public class ArrowControllerScript : MonoBehaviour {
 
    public Movement currentbubble; 
    public Transform shotPrefab,shotPrefab2,shotPrefab3,shotPrefab4;
   
   
 
    // Update is called once per frame
    void Update () { 
        if (Input.GetButtonDown ("Fire1")) {
            BulletFire (true);
        }
    }
 
    void BulletFire (bool firebullets){
        Transform[] transformarray={shotPrefab,shotPrefab2,shotPrefab3,shotPrefab4};
        if(firebullets){
            Transform t = transformarray[Random.Range(0,transformarray.Length)];
            Transform bullet = Instantiate(t) as Transform;
            bullet.position = transform.position; 
            Movement bulletcomp = bullet.gameObject.GetComponent<Movement>();
			// Empty on the first shot, so nothing is launched until a second press.
			if (currentbubble != null) {
				currentbubble.BulletMovement(transform.right);
			}
			currentbubble = bulletcomp;
 
        }
    }
}
