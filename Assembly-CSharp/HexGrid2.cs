/*
 * Builds an x by y hex layout like HexGrid. It starts at this object's position, picks a random
 * prefab for each cell and parents each instance to this object, so the whole grid moves with it.
 */
using UnityEngine;
public class HexGrid2 : MonoBehaviour
{
	public Transform shotPrefab;
	public Transform shotPrefab2;
	public Transform shotPrefab3;
	public Transform shotPrefab4;
	public int x =5, y=5;
	 
	public float radius = .5f;
	public bool useAsInnerCircleRadius = true;
	 
	private float offsetX;
	private float offsetY;
	void Start()
	{
		// Inner-circle mode converts the apothem to a corner radius; 0.5 gives about 0.577, so
		// columns fall 1.0 apart and rows about 0.866 apart.
		float realRadius = (useAsInnerCircleRadius) ? radius / (Mathf.Sqrt(3f) / 2f) : radius;
		offsetX = realRadius * Mathf.Sqrt(3f);
		offsetY = realRadius * 1.5f;
		 
		for(int x2=0; x2 < x; x2++)
		{
			for(int y2=0; y2 < y; y2++)
			{
				
				Vector2 offset = HexOffset(x2,y2);
				Vector3 pos = new Vector3(offset.x,offset.y,0) + transform.position;
				
				Transform[] transformarray={shotPrefab,shotPrefab2,shotPrefab3,shotPrefab4};
				Transform t = transformarray[Random.Range(0,transformarray.Length)];
				Transform thechosenone = Instantiate(t,pos,Quaternion.identity) as Transform;
				// The instance is placed in world space before being parented, so it keeps that
				// world position.
				thechosenone.transform.parent = gameObject.transform;
				 
			}
		}
	}
	 
	private Vector2 HexOffset(int x, int y)
	{
		Vector2 result = Vector2.zero;
		// Row parity sets the half-column stagger; for example, (0,3) sits at x = 0.5 × offsetX.
		if(y % 2 == 0)
		{
			result.x = x * offsetX;
			result.y = y * offsetY;
		}
		else
		{
			result.x = (x + 0.5f) * offsetX;
			result.y = y * offsetY;
		}
		 
		return result;
	}
}
