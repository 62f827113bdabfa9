// Stand-in for the Unity engine, not Unity itself: objects, components and the transform hierarchy,
// with only the members the game's scripts call. Written from those callers.
using System.Collections.Generic;

namespace UnityEngine {

	public class Object {
		static int lastId;
		internal readonly int id = ++lastId;
		internal bool destroyed;

		public virtual string name { get; set; }

		internal virtual bool IsDestroyed { get { return destroyed; } }

		static bool Alive (Object o) {
			return !ReferenceEquals(o, null) && !o.IsDestroyed;
		}

		// As in Unity, a destroyed object equals null and tests false.
		public static implicit operator bool (Object o) {
			return Alive(o);
		}

		public static bool operator == (Object a, Object b) {
			if (!Alive(a) || !Alive(b)) {
				return !Alive(a) && !Alive(b);
			}
			return ReferenceEquals(a, b);
		}

		public static bool operator != (Object a, Object b) {
			return !(a == b);
		}

		public override bool Equals (object other) {
			return ReferenceEquals(this, other);
		}

		public override int GetHashCode () {
			return id;
		}

		// The object itself, or the object a component is on.
		static GameObject Owner (Object o) {
			return o as GameObject ?? ((Component)o).gameObject;
		}

		public static Object Instantiate (Object original) {
			GameObject source = Owner(original);
			return Instantiate(original, source.transform.position, source.transform.rotation);
		}

		// A live copy of the object with its children and copies of its components' fields; given a
		// component, the copy's component of the same place is returned.
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			GameObject source = Owner(original);
			List<Component> copies = new List<Component>();
			GameObject copy = Copy(source, null, copies);
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Component c in copies) {
				Host.Awake(c);
			}
			if (original is GameObject) {
				return copy;
			}
			return copy.components[source.components.IndexOf((Component)original)];
		}

		static GameObject Copy (GameObject source, Transform parent, List<Component> copies) {
			GameObject copy = new GameObject(source.name);
			copy.tag = source.tag;
			copy.layer = source.layer;
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.angle = source.transform.angle;
			copy.transform.Attach(parent);
			foreach (Component c in source.components) {
				if (c is Transform) {
					continue;
				}
				Component k = c.Copy();
				k.gameObject = copy;
				copy.components.Add(k);
				copies.Add(k);
			}
			foreach (Transform child in source.transform.children) {
				Copy(child.gameObject, copy.transform, copies);
			}
			return copy;
		}

		// Takes effect at the end of the frame.
		public static void Destroy (Object o) {
			if (o) {
				Host.destroying.Add(o);
			}
		}

		/// <summary>
		/// Here any owner is marked kept, even a child object, unlike Unity, which keeps only root
		/// objects and warns for others.
		/// </summary>
		public static void DontDestroyOnLoad (Object o) {
			Owner(o).kept = true;
		}
	}

	public sealed class GameObject : Object {
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		internal bool template;
		public string tag = "Untagged";
		public int layer;
		public Transform transform { get; private set; }

		// A new object joins the running scene.
		public GameObject (string name) {
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			Host.objects.Add(this);
		}

		public T GetComponent<T> () where T : Component {
			foreach (Component c in components) {
				if (c is T) {
					return (T)c;
				}
			}
			return null;
		}

		public T[] GetComponents<T> () where T : Component {
			return components.FindAll(c => c is T).ConvertAll(c => (T)c).ToArray();
		}

		public T AddComponent<T> () where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			Host.Awake(c);
			return c;
		}

		/// <summary>
		/// An undefined tag gives an empty array in this stub, and objects are not filtered by
		/// whether they are active. Unity throws for an undefined tag and returns only active
		/// objects.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag (string tag) {
			return Host.objects.FindAll(go => go.tag == tag).ToArray();
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }

		public override string name {
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public string tag {
			get { return gameObject.tag; }
			set { gameObject.tag = value; }
		}

		internal override bool IsDestroyed { get { return destroyed || gameObject.destroyed; } }

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T>();
		}

		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }

		/// <summary>
		/// This copies fields shallowly. A field that points into the copied hierarchy still points
		/// at the original, where Unity's Instantiate points it at the copy.
		/// </summary>
		internal virtual Component Copy () {
			return (Component)MemberwiseClone();
		}
	}

	public class Behaviour : Component {
		/// <summary>
		/// This is a plain flag in this stub, while in Unity, switching it also calls a script's
		/// OnEnable or OnDisable.
		/// </summary>
		public bool enabled { get; set; } = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public static void print (object message) {
			Host.Log(message == null ? "Null" : message.ToString());
		}

		internal override Component Copy () {
			MonoBehaviour copy = (MonoBehaviour)base.Copy();
			copy.started = false;
			return copy;
		}
	}

	// Position (a child follows its parent; no scale) and a z angle.
	public class Transform : Component {
		internal Vector3 localPosition;
		internal float angle;
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 position {
			get { return parentTransform is null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform is null ? value : value - parentTransform.position; }
		}

		public Quaternion rotation {
			get { return new Quaternion(angle); }
			set { angle = value.angle; }
		}

		public Vector3 eulerAngles {
			get { return new Vector3(0, 0, ((angle % 360) + 360) % 360); }
		}

		public Vector3 right {
			get { return Rotated(new Vector3(1, 0, 0)); }
		}

		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 world = position;
				Attach(value);
				position = world;
			}
		}

		public int childCount { get { return children.Count; } }

		public Transform GetChild (int index) {
			return children[index];
		}

		/// <summary>
		/// Only z is applied and x and y are ignored, unlike Unity, which turns about all three
		/// axes.
		/// </summary>
		public void Rotate (float x, float y, float z) {
			angle += z;
		}

		// Moves along the object's own axes.
		public void Translate (Vector3 translation) {
			position = position + Rotated(translation);
		}

		internal void Attach (Transform newParent) {
			if (!(parentTransform is null)) {
				parentTransform.children.Remove(this);
			}
			parentTransform = newParent;
			if (!(newParent is null)) {
				newParent.children.Add(this);
			}
		}

		Vector3 Rotated (Vector3 v) {
			double r = angle * System.Math.PI / 180;
			float c = (float)System.Math.Cos(r), s = (float)System.Math.Sin(r);
			return new Vector3(v.x * c - v.y * s, v.x * s + v.y * c, v.z);
		}
	}
}
