using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in holds one static scene, so tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty scene with empty PlayerPrefs in a temporary file. The camera sits
/// at z -10 looking along +z on a 640 x 480 screen, 48 pixels to a unit.
/// </summary>
public class Scene {
	public Scene () {
		Environment.SetEnvironmentVariable ("PLAYERPREFS_FILE", Path.Combine (Path.GetTempPath (), "playerprefs-tests.json"));
		PlayerPrefs.DeleteAll ();
		Host.Reset ();
	}

	public static GameObject Make (string name, float x = 0, float y = 0) {
		GameObject g = new GameObject (name);
		g.transform.position = new Vector3 (x, y, 0);
		return g;
	}

	// The camera, with the game's ClickSender on it.
	public static GameObject MainCamera () {
		GameObject g = Make ("Camera");
		g.transform.position = new Vector3 (0, 0, -10);
		g.tag = "MainCamera";
		g.AddComponent<Camera> ();
		g.AddComponent<ClickSender> ();
		return g;
	}

	// A unit box with a collider and a renderer.
	public static GameObject Cube (string name, float x = 0, float y = 0) {
		GameObject g = Make (name, x, y);
		g.AddComponent<Collider> ();
		g.AddComponent<Renderer> ();
		return g;
	}

	public static string Output (Action action) {
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter ();
		Console.SetOut (output);
		try {
			action ();
		} finally {
			Console.SetOut (console);
		}
		return output.ToString ();
	}

	// A 100 x 40 pixel button centred at screen fraction (x, y).
	public static GUITexture Button (string name, float x, float y) {
		GUITexture t = Make (name, x, y).AddComponent<GUITexture> ();
		t.pixelInset = new Rect (-50, -20, 100, 40);
		return t;
	}

	public static void Frames (float seconds, float frame = 0.1f) {
		for (int i = 0; i < Math.Round (seconds / frame); i++)
			Host.Step (frame);
	}

	// Fire1 down at one screen point, and up at another a frame later.
	public static void Drag (float x, float y, float toX, float toY) {
		Host.MoveMouse (x, y);
		Host.Press ();
		Host.Step (0.02f);
		Host.MoveMouse (toX, toY);
		Host.Release ();
		Host.Step (0.02f);
	}

	// A press and release at a screen point, at a GUITexture or at a world point's pixel.
	public static void Click (float x, float y) {
		Drag (x, y, x, y);
	}

	public static void Click (GUITexture t) {
		Click (t.transform.position.x * Screen.width, t.transform.position.y * Screen.height);
	}

	public static void Click (GameObject g) {
		Click (320 + g.transform.position.x * 48, 240 + g.transform.position.y * 48);
	}

	// Fifty-two Card-tagged PlayingCards with colliders, four rows of thirteen.
	public static PlayingCard[] Cards () {
		PlayingCard[] cards = new PlayingCard[52];
		for (int i = 0; i < 52; i++) {
			GameObject g = Cube ("Card", i % 13 - 6, i / 13 * 2 - 3);
			g.tag = "Card";
			g.transform.localScale = new Vector3 (0.8f, 1.5f, 0.1f);
			cards[i] = g.AddComponent<PlayingCard> ();
		}
		return cards;
	}

	// A stack with a chip prefab per denomination, each tagged with its name, and the three
	// SoundEffects sources its Start looks for.
	public static ChipStack Stack () {
		for (int i = 1; i <= 3; i++)
			Make ("SoundEffects" + i).AddComponent<AudioSource> ();
		ChipStack stack = Make ("Stack", 0, -4).AddComponent<ChipStack> ();
		stack.oneBuck = Chip ("1");
		stack.fiveBucks = Chip ("5");
		stack.twentyFiveBucks = Chip ("25");
		stack.hundredBucks = Chip ("100");
		stack.OneKBucks = Chip ("1k");
		stack.TenKBucks = Chip ("10k");
		stack.HundredKBucks = Chip ("100k");
		stack.MillionBucks = Chip ("1M");
		return stack;
	}

	static GameObject Chip (string denomination) {
		GameObject g = Make (denomination);
		g.tag = denomination;
		g.AddComponent<Rigidbody> ();
		return g;
	}

	// Clones made from a chip prefab, which keep its tag unless the stack retags them.
	public static int Chips (string denomination) {
		return GameObject.FindGameObjectsWithTag (denomination).Length - 1;
	}

	public static string Texture (PlayingCard card) {
		return card.renderer.material.mainTexture ? card.renderer.material.mainTexture.name : null;
	}
}
