using System;
using UnityEngine;

// The start: does the host's part for one menu scene built in code. It clicks the money cheat, the
// next-page button and the first table's button, and prints what the scripts made of it.
public static class Program {

	public static void Main () {
		Host.Reset ();
		GameObject camera = new GameObject ("Camera");
		camera.transform.position = new Vector3 (0, 0, -10);
		camera.tag = "MainCamera";
		camera.AddComponent<Camera> ();
		camera.AddComponent<ClickSender> ();

		GUIText bank = new GameObject ("Bank").AddComponent<GUIText> ();
		bank.gameObject.AddComponent<ShowBankAmountInMyHead> ();

		GameObject cheat = Cube ("Cheat", -3, 3);
		cheat.AddComponent<Cheat> ();

		Slider slider = new GameObject ("Slider").AddComponent<Slider> ();
		slider.andWhichPage = new GameObject ("Page").AddComponent<TextMesh> ();
		GoSlider next = Cube ("Next", 3, 3).AddComponent<GoSlider> ();
		next.isForward = true;
		next.slider = slider;

		GUITexture table = new GameObject ("Table").AddComponent<GUITexture> ();
		table.transform.position = new Vector3 (0.5f, 0.2f, 0);
		table.pixelInset = new Rect (-50, -20, 100, 40);
		table.gameObject.AddComponent<GoNextLevel> ().levelToLoad = 1;

		Frames (1);
		Console.WriteLine ("Bank shown: " + bank.text);
		Click (320 - 3 * 48, 240 + 3 * 48);
		Console.WriteLine ("Bank after the cheat: " + PlayerPrefs.GetInt ("Bank"));
		Console.WriteLine ("Page before: " + slider.andWhichPage.text);
		Click (320 + 3 * 48, 240 + 3 * 48);
		Console.WriteLine ("Page after next: " + slider.andWhichPage.text);
		Click (320, 96);
		Frames (2);
		Console.WriteLine ("Loaded level: " + Application.loadedLevelName);
		Console.WriteLine ("Saved tableName: " + PlayerPrefs.GetString ("tableName"));
	}

	static GameObject Cube (string name, float x, float y) {
		GameObject g = new GameObject (name);
		g.transform.position = new Vector3 (x, y, 0);
		g.AddComponent<Collider> ();
		return g;
	}

	static void Frames (float seconds) {
		for (int i = 0; i < seconds * 50; i++)
			Host.Step (0.02f);
	}

	// Fire1 down at a screen point, and up a frame later.
	static void Click (float x, float y) {
		Host.MoveMouse (x, y);
		Host.Press ();
		Host.Step (0.02f);
		Host.Release ();
		Host.Step (0.02f);
	}
}
