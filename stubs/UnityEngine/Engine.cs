// Stand-in for the Unity engine, which is not here and is not rebuilt: its static services. Time,
// Screen and Input are set by Host.cs; a level load, a link or a quit is printed and recorded, not
// carried out. See README.md.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text.Json;

namespace UnityEngine {

	public enum KeyCode { Escape }

	public static class Time {
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float realtimeSinceStartup { get; internal set; }
		public static int frameCount { get; internal set; }
		public static float timeScale = 1;
	}

	public static class Screen {
		public static int width { get; internal set; }
		public static int height { get; internal set; }
	}

	public static class Input {
		internal static bool fire1Down, fire1Held, fire1Up;
		internal static Dictionary<string, float> axes = new Dictionary<string, float> ();
		internal static HashSet<KeyCode> keysUp = new HashSet<KeyCode> ();
		public static Vector3 mousePosition { get; internal set; }
		public static string inputString { get; internal set; } = "";

		public static bool GetButtonDown (string buttonName) {
			return buttonName == "Fire1" && fire1Down;
		}

		public static bool GetButtonUp (string buttonName) {
			return buttonName == "Fire1" && fire1Up;
		}

		public static bool GetButton (string buttonName) {
			return buttonName == "Fire1" && fire1Held;
		}

		public static float GetAxis (string axisName) {
			float value;
			return axes.TryGetValue (axisName, out value) ? value : 0;
		}

		public static bool GetKeyUp (KeyCode key) {
			return keysUp.Contains (key);
		}
	}

	public static class Application {
		public static string loadedLevelName { get; internal set; }
		public static bool runInBackground;

		public static void LoadLevel (string name) {
			loadedLevelName = name;
			Debug.Log ("LoadLevel " + name);
		}

		public static void LoadLevel (int index) {
			LoadLevel (index.ToString ());
		}

		public static void OpenURL (string url) {
			Host.openedURL = url;
			Debug.Log ("OpenURL " + url);
		}

		public static void Quit () {
			Host.quit = true;
			Debug.Log ("Quit");
		}
	}

	/// <summary>
	/// Kept as JSON in the file that PLAYERPREFS_FILE names, else ~/.playerprefs.json, and written on
	/// every change, so the values outlive the process.
	/// </summary>
	public static class PlayerPrefs {
		static string loadedFrom;
		static Dictionary<string, string> values;

		static string path {
			get { return Environment.GetEnvironmentVariable ("PLAYERPREFS_FILE") ?? Path.Combine (Environment.GetFolderPath (Environment.SpecialFolder.UserProfile), ".playerprefs.json"); }
		}

		// Ints are kept as "i" and the number, strings as "s" and the text.
		static Dictionary<string, string> Values () {
			if (loadedFrom != path) {
				values = File.Exists (path) ? JsonSerializer.Deserialize<Dictionary<string, string>> (File.ReadAllText (path)) : new Dictionary<string, string> ();
				loadedFrom = path;
			}
			return values;
		}

		static void Save () {
			File.WriteAllText (path, JsonSerializer.Serialize (values));
		}

		static string Get (string key, char type) {
			string value;
			return Values ().TryGetValue (key, out value) && value[0] == type ? value.Substring (1) : null;
		}

		static void Set (string key, string value) {
			Values ()[key] = value;
			Save ();
		}

		public static int GetInt (string key, int defaultValue) {
			string value = Get (key, 'i');
			return value == null ? defaultValue : int.Parse (value, CultureInfo.InvariantCulture);
		}

		public static int GetInt (string key) {
			return GetInt (key, 0);
		}

		public static string GetString (string key, string defaultValue) {
			return Get (key, 's') ?? defaultValue;
		}

		public static string GetString (string key) {
			return GetString (key, "");
		}

		public static void SetInt (string key, int value) {
			Set (key, "i" + value.ToString (CultureInfo.InvariantCulture));
		}

		public static void SetString (string key, string value) {
			Set (key, "s" + value);
		}

		public static void DeleteKey (string key) {
			Values ().Remove (key);
			Save ();
		}

		public static void DeleteAll () {
			Values ().Clear ();
			Save ();
		}
	}

	public static class Resources {

		/// <summary>
		/// The game's art is not here: each load gives a blank texture with the asked name.
		/// </summary>
		public static Object Load (string path) {
			return new Texture { name = path };
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}

	public static class GUI {

		/// <summary>
		/// True in the frame Fire1 is released inside the rect; GUI rects count y from the top.
		/// </summary>
		public static bool Button (Rect position, Texture image) {
			return Input.GetButtonUp ("Fire1") && position.Contains (new Vector3 (Input.mousePosition.x, Screen.height - Input.mousePosition.y, 0));
		}

		public static void Label (Rect position, string text) {
		}

		/// <summary>
		/// The text with this frame's typed characters added; a backspace takes the last one off.
		/// </summary>
		public static string TextField (Rect position, string text) {
			foreach (char c in Input.inputString)
				text = c == '\b' ? text.Substring (0, Math.Max (0, text.Length - 1)) : text + c;
			return text;
		}
	}

	/// <summary>
	/// A real HTTP GET, made at once; a coroutine that yields it goes on in the next frame.
	/// </summary>
	public class WWW {
		static HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds (10) };
		public string text = "";
		public string error;

		public WWW (string url) {
			try {
				HttpResponseMessage response = client.GetAsync (url).GetAwaiter ().GetResult ();
				text = response.Content.ReadAsStringAsync ().GetAwaiter ().GetResult ();
				if (!response.IsSuccessStatusCode)
					error = (int)response.StatusCode + " " + response.ReasonPhrase;
			} catch (Exception e) {
				error = e.Message;
			}
		}

		public static string EscapeURL (string s) {
			return WebUtility.UrlEncode (s);
		}
	}
}
