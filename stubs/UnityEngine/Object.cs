// Stand-in for the Unity engine, which is not here and is not rebuilt: the scene objects and
// components that the game's scripts call. Host.cs does the player's part. See README.md.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		internal virtual bool alive { get { return !destroyed; } }

		// As in Unity, a destroyed object counts as null.
		public static implicit operator bool (Object o) {
			return (object)o != null && o.alive;
		}

		public static bool operator == (Object a, Object b) {
			bool aLive = a, bLive = b;
			if (!aLive || !bLive)
				return aLive == bLive;
			return ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b) {
			return !(a == b);
		}

		public override bool Equals (object o) {
			return base.Equals (o);
		}

		public override int GetHashCode () {
			return base.GetHashCode ();
		}

		/// <summary>
		/// Copies a GameObject with its components, named as Unity names clones.
		/// </summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			// Only a GameObject is accepted here, while Unity also clones a component together
			// with its object. Child objects are not copied, and each component is a shallow
			// MemberwiseClone, unlike Unity, which clones the whole hierarchy.
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject (source.name + "(Clone)");
			copy.tag = source.tag;
			copy.active = source.active;
			foreach (Component c in source.components)
				if (!(c is Transform))
					copy.Attach (c.Clone ());
			copy.transform.localScale = source.transform.localScale;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public static void Destroy (Object obj, float t) {
			// Only a GameObject can be destroyed here, while Unity also destroys a component. The
			// object goes into Host's list and is dropped in the first frame whose time reaches
			// Time.time plus t.
			Host.Destroy ((GameObject)obj, t);
		}

		/// <summary>
		/// Empty in this stub, while Unity keeps the object alive across level loads; here
		/// LoadLevel unloads nothing anyway.
		/// </summary>
		public static void DontDestroyOnLoad (Object target) {
		}
	}

	public class Component : Object {
		internal GameObject owner;
		internal bool started;

		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public Camera camera { get { return GetComponent<Camera> (); } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }
		public override string name { get { return owner.name; } set { owner.name = value; } }
		internal override bool alive { get { return !destroyed && owner; } }

		public Component GetComponent (string type) {
			return owner.GetComponent (type);
		}

		public T GetComponent<T> () {
			return owner.GetComponent<T> ();
		}

		internal Component Clone () {
			Component copy = (Component)MemberwiseClone ();
			copy.started = false;
			return copy;
		}
	}

	public class MonoBehaviour : Component {

		public void Invoke (string methodName, float time) {
			Host.Schedule (this, methodName, time, 0);
		}

		public void InvokeRepeating (string methodName, float time, float repeatRate) {
			Host.Schedule (this, methodName, time, repeatRate);
		}

		public void CancelInvoke () {
			Host.invokes.RemoveAll (i => i.target == this);
		}

		public static void print (object message) {
			Debug.Log (message);
		}
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class GameObject : Object {
		internal List<Component> components = new List<Component> ();
		public string tag;
		public bool active;

		public GameObject (string name) {
			this.name = name;
			tag = "Untagged";
			active = true;
			Attach (new Transform ());
			Host.objects.Add (this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public GameObject gameObject { get { return this; } }
		public Collider collider { get { return GetComponent<Collider> (); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody> (); } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }

		// As Unity's serializer does, a script's public string fields start empty, never null.
		public T AddComponent<T> () where T : Component, new () {
			T added = new T ();
			foreach (FieldInfo f in typeof (T).GetFields (BindingFlags.Public | BindingFlags.Instance))
				if (f.FieldType == typeof (string) && f.GetValue (added) == null)
					f.SetValue (added, "");
			return (T)Attach (added);
		}

		internal Component Attach (Component c) {
			c.owner = this;
			components.Add (c);
			return c;
		}

		public Component GetComponent (string type) {
			return components.Find (c => c.GetType ().Name == type);
		}

		public T GetComponent<T> () {
			foreach (Component c in components)
				if (c is T found)
					return found;
			return default (T);
		}

		public void SetActiveRecursively (bool state) {
			active = state;
			foreach (Transform child in transform.children)
				child.gameObject.SetActiveRecursively (state);
		}

		public void SendMessage (string methodName) {
			SendMessage (methodName, SendMessageOptions.RequireReceiver);
		}

		/// <summary>
		/// Calls the no-argument method of that name on each script of this object; one that returns
		/// IEnumerator runs as a coroutine.
		/// </summary>
		public void SendMessage (string methodName, SendMessageOptions options) {
			bool received = false;
			foreach (Component c in components.ToArray ())
				if (c is MonoBehaviour b && Host.Call (b, methodName))
					received = true;
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.Log ("SendMessage " + methodName + " has no receiver!");
		}

		public static GameObject Find (string name) {
			return Host.objects.Find (g => g.active && g.name == name);
		}

		public static GameObject[] FindGameObjectsWithTag (string tag) {
			// An unknown tag gives an empty array here, unlike Unity, which throws for a tag that
			// is not defined.
			return Host.objects.FindAll (g => g.active && g.tag == tag).ToArray ();
		}
	}

	public class Transform : Component {
		Transform parentTransform;
		internal List<Transform> children = new List<Transform> ();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 keepPosition = position;
				Quaternion keepRotation = rotation;
				if (parentTransform)
					parentTransform.children.Remove (this);
				parentTransform = value;
				if (value)
					value.children.Add (this);
				position = keepPosition;
				rotation = keepRotation;
			}
		}

		public Vector3 position {
			get { return parent ? parent.position + parent.rotation * Vector3.Scale (parent.localScale, localPosition) : localPosition; }
			set {
				if (!parent)
					localPosition = value;
				else {
					Vector3 p = Quaternion.Inverse (parent.rotation) * (value - parent.position);
					localPosition = new Vector3 (p.x / parent.localScale.x, p.y / parent.localScale.y, p.z / parent.localScale.z);
				}
			}
		}

		public Quaternion rotation {
			get { return parent ? parent.rotation * localRotation : localRotation; }
			set { localRotation = parent ? Quaternion.Inverse (parent.rotation) * value : value; }
		}

		public Vector3 eulerAngles {
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler (value); }
		}

		public Vector3 right { get { return rotation * Vector3.right; } }

		public void Translate (Vector3 translation) {
			position = position + rotation * translation;
		}

		public void Translate (float x, float y, float z) {
			Translate (new Vector3 (x, y, z));
		}

		public void LookAt (Vector3 worldPosition, Vector3 worldUp) {
			rotation = Quaternion.LookRotation (worldPosition - position, worldUp);
		}
	}
}
