// Stand-in for the Unity player, the host program that runs the scripts; not Unity API. A test or
// an example builds a scene in code, then drives it: frames, the mouse, keys and axes. See README.md.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Host {
		internal class Invocation {
			public MonoBehaviour target;
			public string method;
			public float due, rate;
		}

		internal class Routine {
			public MonoBehaviour owner;
			public IEnumerator body;
			public int frame;
		}

		internal static List<GameObject> objects = new List<GameObject> ();
		internal static List<Invocation> invokes = new List<Invocation> ();
		static List<Routine> routines = new List<Routine> ();
		static List<KeyValuePair<GameObject, float>> doomed = new List<KeyValuePair<GameObject, float>> ();
		public static string openedURL;
		public static bool quit;

		/// <summary>
		/// An empty scene at time 0 on a 640 x 480 screen, with nothing pressed.
		/// </summary>
		public static void Reset () {
			objects.Clear ();
			invokes.Clear ();
			routines.Clear ();
			doomed.Clear ();
			Time.time = Time.deltaTime = Time.realtimeSinceStartup = 0;
			Time.frameCount = 0;
			Time.timeScale = 1;
			Screen.width = 640;
			Screen.height = 480;
			Input.fire1Down = Input.fire1Held = Input.fire1Up = false;
			Input.axes.Clear ();
			Input.mousePosition = Vector3.zero;
			Input.inputString = "";
			Application.loadedLevelName = "";
			openedURL = null;
			quit = false;
		}

		/// <summary>
		/// One frame of the given real length; game time moves by that times Time.timeScale.
		/// </summary>
		public static void Step (float seconds) {
			Time.frameCount++;
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			Time.realtimeSinceStartup += seconds;
			foreach (MonoBehaviour b in Behaviours ())
				if (!b.started) {
					b.started = true;
					Call (b, "Start");
				}
			if (Input.fire1Down)
				SendMouseDown ();
			foreach (MonoBehaviour b in Behaviours ())
				Call (b, "Update");
			foreach (MonoBehaviour b in Behaviours ())
				Call (b, "OnGUI");
			for (Invocation next = NextDue (); next != null; next = NextDue ()) {
				if (next.rate > 0)
					next.due += next.rate;
				else
					invokes.Remove (next);
				if (next.target)
					Call (next.target, next.method);
			}
			foreach (Routine r in routines.ToArray ())
				if (r.frame < Time.frameCount && (!r.owner || !Resume (r.body)))
					routines.Remove (r);
			foreach (KeyValuePair<GameObject, float> d in doomed.ToArray ())
				if (d.Value <= Time.time) {
					d.Key.destroyed = true;
					objects.Remove (d.Key);
					doomed.Remove (d);
				}
			Input.fire1Down = Input.fire1Up = false;
			Input.keysUp.Clear ();
			Input.inputString = "";
		}

		public static void MoveMouse (float x, float y) {
			Input.mousePosition = new Vector3 (x, y, 0);
		}

		/// <summary>
		/// Fire1 goes down (or up) in the next frame.
		/// </summary>
		public static void Press () {
			Input.fire1Down = Input.fire1Held = true;
		}

		public static void Release () {
			Input.fire1Held = false;
			Input.fire1Up = true;
		}

		public static void SetAxis (string axisName, float value) {
			Input.axes[axisName] = value;
		}

		public static void KeyUp (KeyCode key) {
			Input.keysUp.Add (key);
		}

		/// <summary>
		/// Characters typed in the next frame; "\b" is a backspace.
		/// </summary>
		public static void Type (string characters) {
			Input.inputString += characters;
		}

		static List<MonoBehaviour> Behaviours () {
			return objects.Where (g => g.active).SelectMany (g => g.components.OfType<MonoBehaviour> ()).ToList ();
		}

		static Invocation NextDue () {
			return invokes.Where (i => i.due <= Time.time).OrderBy (i => i.due).FirstOrDefault ();
		}

		// OnMouseDown goes to the nearest collider under the pointer and to each GUITexture hit.
		static void SendMouseDown () {
			RaycastHit hit;
			if (Camera.main && Physics.Raycast (Camera.main.ScreenPointToRay (Input.mousePosition), out hit))
				hit.collider.gameObject.SendMessage ("OnMouseDown", SendMessageOptions.DontRequireReceiver);
			foreach (GUITexture t in objects.Where (g => g.active).Select (g => g.GetComponent<GUITexture> ()).ToArray ())
				if (t && t.HitTest (Input.mousePosition))
					t.gameObject.SendMessage ("OnMouseDown", SendMessageOptions.DontRequireReceiver);
		}

		internal static void Schedule (MonoBehaviour target, string method, float delay, float rate) {
			invokes.Add (new Invocation { target = target, method = method, due = Time.time + delay, rate = rate });
		}

		internal static void Destroy (GameObject target, float delay) {
			doomed.Add (new KeyValuePair<GameObject, float> (target, Time.time + delay));
		}

		/// <summary>
		/// Calls a script's method with no arguments, if it has one; a method that returns
		/// IEnumerator runs as a coroutine: to its first yield now, then a step each frame. As in
		/// Unity, an exception is printed and the frame goes on.
		/// </summary>
		internal static bool Call (MonoBehaviour target, string method) {
			MethodInfo m = target.GetType ().GetMethod (method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, System.Type.EmptyTypes, null);
			if (m == null)
				return false;
			try {
				IEnumerator body = m.Invoke (target, BindingFlags.DoNotWrapExceptions, null, null, null) as IEnumerator;
				if (body != null && Resume (body))
					routines.Add (new Routine { owner = target, body = body, frame = Time.frameCount });
			} catch (Exception e) {
				Console.Error.WriteLine (e);
			}
			return true;
		}

		static bool Resume (IEnumerator body) {
			try {
				return body.MoveNext ();
			} catch (Exception e) {
				Console.Error.WriteLine (e);
				return false;
			}
		}
	}
}
