// Stand-in for the Unity engine, not Unity itself: the value types and maths helpers the game's
// scripts call, with only those members.
namespace UnityEngine {

	public struct Vector2 {
		public float x;
		public float y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static Vector2 zero { get { return new Vector2(0, 0); } }

		public static implicit operator Vector3 (Vector2 v) {
			return new Vector3(v.x, v.y, 0);
		}

		public static implicit operator Vector2 (Vector3 v) {
			return new Vector2(v.x, v.y);
		}

		public override string ToString () {
			return string.Format("({0:0.00}, {1:0.00})", x, y);
		}
	}

	public struct Vector3 {
		public float x;
		public float y;
		public float z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) {
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b) {
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator * (Vector3 a, float d) {
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}

		public override string ToString () {
			return string.Format("({0:0.00}, {1:0.00}, {2:0.00})", x, y, z);
		}
	}

	// In 2D only the turn about z is kept.
	public struct Quaternion {
		internal float angle;

		internal Quaternion (float angle) {
			this.angle = angle;
		}

		public static Quaternion identity { get { return new Quaternion(0); } }
	}

	public struct Rect {
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public struct Bounds {
		public Vector3 center;
		public Vector3 size;

		public Bounds (Vector3 center, Vector3 size) {
			this.center = center;
			this.size = size;
		}

		public Vector3 min { get { return center - size * 0.5f; } }
		public Vector3 max { get { return center + size * 0.5f; } }
	}

	// The points p with dot(normal, p) + distance >= 0 are in front of the plane.
	public struct Plane {
		internal Vector3 normal;
		internal float distance;

		internal Plane (Vector3 normal, float distance) {
			this.normal = normal;
			this.distance = distance;
		}
	}

	public struct LayerMask {
		public int value;

		public static implicit operator int (LayerMask mask) {
			return mask.value;
		}

		public static implicit operator LayerMask (int value) {
			return new LayerMask { value = value };
		}
	}

	public enum KeyCode {
		UpArrow,
		DownArrow
	}

	public static class Mathf {
		public static float Sqrt (float f) {
			return (float)System.Math.Sqrt(f);
		}
	}

	// Draws from a generator with a fixed seed (Host.Reset sets it anew).
	public static class Random {
		internal static System.Random generator = new System.Random(Host.Seed);

		// The maximum is excluded.
		public static int Range (int min, int max) {
			return generator.Next(min, max);
		}
	}
}
