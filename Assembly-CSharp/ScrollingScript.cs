using UnityEngine;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Moves this object every frame. It can drag the main camera along and recycle children to form an
/// endless strip.
/// </summary>
public class ScrollingScript : MonoBehaviour {
	// object speed
	public Vector2 speed = new Vector2(10, 10);
	
	// object direction
	public Vector2 direction = new Vector2(-1, 0);
	
	// makes object fixed to the screen
	public bool isLinkedToCamera = false;
	
	// makes object continously loop
	public bool isLooping = false;
	
	// list of children with a renderer
	List<Transform> backgroundPart;
	
	void Start() {
		// For infinite background only
		if (isLooping) {
			// Get all of the children
			backgroundPart = new List<Transform>();
			// Only children with a renderer are kept, since recycling needs their bounds and
			// visibility.
			for (int i = 0; i < transform.childCount; i++) {
				Transform child = transform.GetChild(i);
				
				// Add only the visible children
				if (child.renderer != null) {
					backgroundPart.Add(child);
				}
			}
			
			// Sort by position.
			// Note: Get the children from left to right.
			// We would need to add a few conditions to handle
			// all of the possible scrolling directions.
			backgroundPart = backgroundPart.OrderBy(
				t => t.position.x
				).ToList();
		}
	}
	
	void Update() {
		// Movement
		Vector3 movement = new Vector3(
			speed.x * direction.x,
			speed.y * direction.y,
			0);
		
		// Scaling by deltaTime makes speed units per second. For example, speed 10 and direction
		// -1 give -0.1 units over 0.01 s.
		movement *= Time.deltaTime;
		transform.Translate(movement);
		
		// Move the camera
		if (isLinkedToCamera)
		{
			// The camera moves by the same amount, so this layer stays fixed on screen.
			Camera.main.transform.Translate(movement);
		}
		
		// Loop
		if (isLooping)
		{
			// Get the first object.
			// The list is ordered from left to right.
			Transform firstChild = backgroundPart.FirstOrDefault();
			
			// The list is empty when no child has a renderer, and then nothing is recycled.
			if (firstChild != null)
			{
				// Check if the child is already (partly) before the camera.
				// We test the position first because the IsVisibleFrom
				// method is a bit heavier to execute.
				if (firstChild.position.x < Camera.main.transform.position.x)
				{
					// If the child is already on the left of the camera,
					// we test if it's completely outside and needs to be
					// recycled.
					if (!firstChild.renderer.IsVisibleFrom(Camera.main))
					{
						// Get the last child position.
						Transform lastChild = backgroundPart.LastOrDefault();
						
						// Places the recycled part right after the last one using its world width.
						// For example, a last part at x=20 that is 10 wide sends the first part to
						// x=30.
						Vector3 lastPosition = lastChild.transform.position;
						Vector3 lastSize = (lastChild.renderer.bounds.max - lastChild.renderer.bounds.min);
						
						// Set the position of the recyled one to be AFTER
						// the last child.
						// Note: Only work for horizontal scrolling currently.
						firstChild.position = new Vector3(lastPosition.x + lastSize.x, firstChild.position.y, firstChild.position.z);
						
						// Set the recycled child to the last position
						// of the backgroundPart list.
						backgroundPart.Remove(firstChild);
						// Moving it to the end keeps the list in left-to-right order for the next
						// check.
						backgroundPart.Add(firstChild);
					}
				}
			}
		}
	}
}
