/*
 * Tests the player-name flow. Customize shows the saved name, and clicking a name field lets typed
 * keys edit the label. CustomizeEnd fades in, saves the name, hides its panel and loads a level.
 * All components in a test share one label, created anew for each test.
 */
using UnityEngine;
using Xunit;

// The player's name, shown, typed on the name keyboard and saved.
public class NameTests : Scene {
	TextMesh label;

	public NameTests () {
		label = Make ("name").AddComponent<TextMesh> ();
	}

	CustomizeEnd Done () {
		// The button is centred at screen fraction (0.5, 0.2), which is pixel (320, 96) on the 640
		// x 480 screen, where the first test clicks it.
		CustomizeEnd done = Button ("done", 0.5f, 0.2f).gameObject.AddComponent<CustomizeEnd> ();
		done.theNameLabel = label;
		done.it = Make ("panel");
		done.myLevelName = "Menu";
		return done;
	}

	[Fact]
	public void NameFieldOpensTheKeyboardAndTypingEditsTheSavedName () {
		MainCamera ();
		PlayerPrefs.SetString ("PlayerName", "Bo");
		Make ("customize").AddComponent<Customize> ().theNameLabel = label;
		SimonPrep simon = Make ("simon").AddComponent<SimonPrep> ();
		simon.theNameLabel = label;
		ClickedInputField field = Cube ("field").AddComponent<ClickedInputField> ();
		field.scoreHandler = simon;
		field.textMesh = label;
		Done ();
		// Keys typed before the field is clicked must leave the label unchanged.
		Host.Type ("z");
		Frames (1);
		Assert.Equal ("Bo", label.text);
		Click (field.gameObject);
		// Each key gets its own frame: Bo becomes Box, backspace takes it back to Bo, then b makes
		// Bob.
		foreach (string typed in new[] { "x", "\b", "b" }) {
			Host.Type (typed);
			Host.Step (0.02f);
		}
		Assert.Equal ("Bob", label.text);
		Click (320, 96);
		Assert.Equal ("Bob", PlayerPrefs.GetString ("PlayerName"));
		Assert.Equal (1, PlayerPrefs.GetInt ("DidSetName"));
	}

	[Fact]
	public void InGameNameFieldOpensItsKeyboardOnAClick () {
		MainCamera ();
		ClickedInputFieldInGame field = Cube ("field").AddComponent<ClickedInputFieldInGame> ();
		field.textMesh = label;
		label.text = "Bo";
		Host.Type ("z");
		Frames (1);
		Assert.Equal ("Bo", label.text);
		Click (field.gameObject);
		Host.Type ("b");
		Host.Step (0.02f);
		Assert.Equal ("Bob", label.text);
	}

	[Fact]
	public void CustomizeShowsTheSavedNameOrPlayer () {
		Make ("unnamed").AddComponent<Customize> ().theNameLabel = label;
		Host.Step (0.02f);
		Assert.Equal ("Player", label.text);
		PlayerPrefs.SetString ("PlayerName", "Bo");
		Make ("named").AddComponent<Customize> ().theNameLabel = label;
		Host.Step (0.02f);
		Assert.Equal ("Bo", label.text);
	}

	[Fact]
	public void CustomizeEndFadesInThenSavesHidesAndLoadsOrSkipsWhenANameIsSet () {
		CustomizeEnd done = Done ();
		done.continueToMainMenu = true;
		// A hundred frames of 0.02 seconds let the button fade fully in while no level is loaded.
		Frames (2, 0.02f);
		Assert.Equal (1, done.me.color.a);
		Assert.Equal ("", Application.loadedLevelName);
		PlayerPrefs.SetInt ("DidSetName", 1);
		Click (done.me);
		// The click saves an empty name, as the getter returns "" rather than its default, and
		// removes DidSetName, whose getter falls back to -1.
		Assert.Equal ("", PlayerPrefs.GetString ("PlayerName", "unset"));
		Assert.Equal (-1, PlayerPrefs.GetInt ("DidSetName", -1));
		Assert.False (done.it.active);
		Assert.Equal ("Menu", Application.loadedLevelName);
		PlayerPrefs.SetInt ("DidSetName", 1);
		CustomizeEnd again = Done ();
		again.continueToMainMenu = true;
		again.myLevelName = "Skipped";
		// With DidSetName already 1, a single frame loads this button's level without any click.
		Host.Step (0.02f);
		Assert.Equal ("Skipped", Application.loadedLevelName);
	}
}
