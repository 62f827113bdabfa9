// Stand-in for Unity's 2D physics, not Unity itself: boxes that report when they start to touch, and
// bodies that move by their velocity. No gravity and no collision response.
using System.Collections.Generic;

namespace UnityEngine {

	// An axis-aligned box of this size at its object's position.
	public class Collider2D : Behaviour {
		public Vector2 size = new Vector2(1, 1);

		internal bool Touches (Collider2D other) {
			Vector3 a = transform.position, b = other.transform.position;
			return System.Math.Abs(a.x - b.x) < (size.x + other.size.x) / 2 && System.Math.Abs(a.y - b.y) < (size.y + other.size.y) / 2;
		}

		internal bool Touches (Vector2 point, float radius) {
			Vector3 c = transform.position;
			float dx = System.Math.Max(System.Math.Abs(point.x - c.x) - size.x / 2, 0);
			float dy = System.Math.Max(System.Math.Abs(point.y - c.y) - size.y / 2, 0);
			return dx * dx + dy * dy <= radius * radius;
		}
	}

	public class Rigidbody2D : Component {
		public Vector2 velocity;
		public float mass = 1;

		public void AddForce (Vector2 force) {
			float step = 0.02f * Time.timeScale / mass;
			velocity = new Vector2(velocity.x + force.x * step, velocity.y + force.y * step);
		}
	}

	public static class Physics2D {
		static HashSet<(int, int)> touching = new HashSet<(int, int)>();

		// The first collider on one of the mask's layers that touches the circle.
		public static Collider2D OverlapCircle (Vector2 point, float radius, int layerMask) {
			return Colliders().Find(c => (layerMask & (1 << c.gameObject.layer)) != 0 && c.Touches(point, radius));
		}

		public static Collider2D[] OverlapCircleAll (Vector2 point, float radius) {
			return Colliders().FindAll(c => c.Touches(point, radius)).ToArray();
		}

		// Colliders of the running scene, less those destroyed in this frame.
		static List<Collider2D> Colliders () {
			List<Collider2D> all = new List<Collider2D>();
			foreach (GameObject go in Host.objects) {
				Collider2D c = go.GetComponent<Collider2D>();
				if (c && !Host.destroying.Contains(go)) {
					all.Add(c);
				}
			}
			return all;
		}

		// One physics step: bodies move, then each pair that starts to touch gets OnTriggerEnter2D on
		// both objects.
		internal static void Step (float seconds) {
			foreach (GameObject go in Host.objects.ToArray()) {
				Rigidbody2D body = go.GetComponent<Rigidbody2D>();
				if (body) {
					go.transform.position = go.transform.position + (Vector3)body.velocity * seconds;
				}
			}
			List<Collider2D> all = Colliders();
			HashSet<(int, int)> now = new HashSet<(int, int)>();
			List<(Collider2D, Collider2D)> entered = new List<(Collider2D, Collider2D)>();
			for (int i = 0; i < all.Count; i++) {
				for (int j = i + 1; j < all.Count; j++) {
					(int, int) pair = (System.Math.Min(all[i].id, all[j].id), System.Math.Max(all[i].id, all[j].id));
					if (all[i].Touches(all[j])) {
						now.Add(pair);
						if (!touching.Contains(pair)) {
							entered.Add((all[i], all[j]));
						}
					}
				}
			}
			touching = now;
			foreach ((Collider2D a, Collider2D b) in entered) {
				if (!Host.destroying.Contains(a.gameObject) && !Host.destroying.Contains(b.gameObject)) {
					Host.SendMessage(a.gameObject, "OnTriggerEnter2D", b);
					Host.SendMessage(b.gameObject, "OnTriggerEnter2D", a);
				}
			}
		}
	}
}
