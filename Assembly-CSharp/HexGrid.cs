/*
 * Fills an x by y hex layout, starting at this object's position, with prefabs picked at random.
 * Start turns radius into row and column spacing, and HexOffset maps each cell's indices to an
 * offset.
 */
using UnityEngine;
public class HexGrid : MonoBehaviour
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
		// In inner-circle mode, radius is taken as the apothem and turned into the corner radius:
		// 0.5 / 0.866 ≈ 0.577.
		float realRadius = (useAsInnerCircleRadius) ? radius / (Mathf.Sqrt(3f) / 2f) : radius;
		// For the default radius, offsetX ≈ 1.0 and offsetY ≈ 0.866.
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
				Instantiate(t,pos,Quaternion.identity);
				
			}
		}
	}
	 
	private Vector2 HexOffset(int x, int y)
	{
		Vector2 result = Vector2.zero;
		// Odd rows shift half a column right; cell (2,1) lands at x = 2.5 × offsetX and y =
		// offsetY.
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
