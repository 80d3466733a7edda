/*
 * Builds buttons and cubes with the Scene helpers, attaches one game component to each and steps
 * once so it can start. It then clicks or drags and checks the result in
 * Application.loadedLevelName, PlayerPrefs, Host.openedURL, Host.quit or the component's own
 * fields. Tests that expect a level load wait Frames(1.1f) after the click before asserting.
 * Checks that loadedLevelName is still "" rely on each test starting with no level loaded.
 */
using UnityEngine;
using Xunit;

// GUITexture buttons, which hit-test themselves, and menu buttons clicked in the engine.
public class ButtonTests : Scene {

	[Fact]
	public void GoToRoomLoadsItsLevelUnlessThePointerWasDragged () {
		GUITexture room = Button ("room", 0.5f, 0.5f);
		room.gameObject.AddComponent<GoToRoom> ().levelName = "Room";
		Host.Step (0.02f);
		// The drag runs 40 pixels across the button, and the assertion below expects it not to
		// count as a click.
		Drag (300, 240, 340, 240);
		Assert.Equal ("", Application.loadedLevelName);
		Click (room);
		Assert.Equal ("Room", Application.loadedLevelName);
	}

	[Fact]
	public void MenuButtonsQuitOpenALinkOrLoadByNameOrNumber () {
		MainCamera ();
		MouseDownActivator[] buttons = new MouseDownActivator[4];
		// Cubes go two units apart at i * 2 - 3: i = 0 gives -3 and i = 3 gives 3, so each click
		// hits one button.
		for (int i = 0; i < 4; i++)
			buttons[i] = Cube ("button", i * 2 - 3).AddComponent<MouseDownActivator> ();
		buttons[0].isQuitButton = true;
		buttons[1].someUrl = "http://example.com/";
		buttons[2].levelString = "Options";
		buttons[3].level = 3;
		Click (buttons[1].gameObject);
		Assert.Equal ("http://example.com/", Host.openedURL);
		Click (buttons[2].gameObject);
		Assert.Equal ("Options", Application.loadedLevelName);
		Click (buttons[3].gameObject);
		Assert.Equal ("3", Application.loadedLevelName);
		// Quit is clicked last, after checking that the other three clicks left Host.quit false.
		Assert.False (Host.quit);
		Click (buttons[0].gameObject);
		Assert.True (Host.quit);
	}

	[Fact]
	public void LetterPadAddsEachLetterOnceAndZeroForAnUnknownName () {
		GUIText command = Make ("CommandString").AddComponent<GUIText> ();
		// Button names are character codes: "65" is the code of A, which a click appends to the
		// CommandString text, while "200" is expected to append "0".
		GUITexture a = Button ("65", 0.2f, 0.5f), unknown = Button ("200", 0.8f, 0.5f);
		a.gameObject.AddComponent<ClickedGuiObject> ();
		unknown.gameObject.AddComponent<ClickedGuiObject> ();
		Host.Step (0.02f);
		Click (a);
		// The second click on the same button is expected to add nothing, so the text stays "A".
		Click (a);
		Assert.Equal ("A", command.text);
		Assert.Equal (new Color (0.4f, 0.4f, 0.5f, 1), a.color);
		Click (unknown);
		Assert.Equal ("A0", command.text);
	}

	[Fact]
	public void FadeOutStartsOnAClickOrAfterItsWaitAndParksTheOverlay () {
		FadeOut clicked = Button ("clicked", 0.5f, 0.5f).gameObject.AddComponent<FadeOut> ();
		FadeOut timed = Button ("timed", 0.1f, 0.1f).gameObject.AddComponent<FadeOut> ();
		timed.waitHowLong = 1;
		Host.Step (0.02f);
		Click (clicked.me);
		// The timed button is never clicked, so at 0.5 s the clicked fade is part way while the
		// timed one is still inside its one-second wait.
		Frames (0.5f, 0.02f);
		Assert.True (clicked.fadedOut > 0 && clicked.fadedOut < 1 && timed.fadedOut == 0);
		// By 3.5 s both fades are over: each overlay sits at (100, 100, 100) and the timed one is
		// fully transparent.
		Frames (3, 0.02f);
		Assert.All (new[] { clicked, timed }, f => Assert.Equal (new Vector3 (100, 100, 100), f.transform.position));
		Assert.Equal (0, timed.me.color.a);
	}

	[Fact]
	public void SlideThisOnscreenSlidesUpFromBelow () {
		SlideThisOnscreen slide = Button ("slide", 0.5f, 0).gameObject.AddComponent<SlideThisOnscreen> ();
		Host.Step (0.02f);
		Assert.Equal (-55, slide.me.pixelInset.y);
		// SendMessage calls by name, so this string must match the component's method.
		slide.gameObject.SendMessage ("startFadeIn");
		Frames (1, 0.02f);
		Assert.Equal (0, slide.me.pixelInset.y);
	}

	[Fact]
	public void ArrowButtonsPageTheMenuWithWrapAndEasing () {
		Slider slider = Make ("Slider").AddComponent<Slider> ();
		slider.andWhichPage = Make ("page").AddComponent<TextMesh> ();
		GUITexture next = Button ("next", 0.8f, 0.1f), back = Button ("back", 0.2f, 0.1f);
		next.gameObject.AddComponent<GoNextScene> ().slider = slider;
		back.gameObject.AddComponent<GoPreviousScene> ().slider = slider;
		Host.Step (0.02f);
		Click (next);
		Assert.Equal ("2/8", slider.andWhichPage.text);
		Host.Step (0.02f);
		// One 0.02 s step reaches only -2.5, a quarter of the -10 where ClickTests finds page 2,
		// so the move is eased rather than a jump.
		Assert.Equal (-2.5f, slider.transform.position.x);
		Click (back);
		// Back from page 2 reaches 1, and the next back wraps to 8.
		Click (back);
		Assert.Equal ("8/8", slider.andWhichPage.text);
	}

	[Fact]
	public void TableButtonSavesTheTableTopsUpTheBankAndLoadsTable4 () {
		// Level 3 is expected to go through with a bank of only 100 and leave it at 500.
		PlayerPrefs.SetInt ("Bank", 100);
		GUITexture table = Button ("table", 0.5f, 0.5f);
		table.gameObject.AddComponent<GoNextLevel> ().levelToLoad = 3;
		Host.Step (0.02f);
		Click (table);
		Frames (1.1f);
		Assert.Equal ("Hard", PlayerPrefs.GetString ("tableName"));
		Assert.Equal (1000, PlayerPrefs.GetInt ("smallBet"));
		Assert.Equal (500, PlayerPrefs.GetInt ("Bank"));
		Assert.Equal (3, PlayerPrefs.GetInt ("CurrentLevel"));
		Assert.Equal ("Table4", Application.loadedLevelName);
	}

	[Fact]
	public void TableButtonNeedsTheSmallBetAndZeroPicksTheLevelAfterTheHighestCompleted () {
		PlayerPrefs.SetInt ("Bank", 4);
		PlayerPrefs.SetInt ("HighestCompletedLevel", 4);
		GUITexture table = Button ("table", 0.5f, 0.5f);
		table.gameObject.AddComponent<Renderer> ();
		GoNextLevel next = table.gameObject.AddComponent<GoNextLevel> ();
		next.levelToLoad = 0;
		next.notEnoughMoneyMaterial = new Material ();
		Host.Step (0.02f);
		// With a bank of 4 the material swap happens at start, before any click.
		Assert.Same (next.notEnoughMoneyMaterial, table.renderer.material);
		Click (table);
		Frames (1.1f);
		Assert.Equal ("", Application.loadedLevelName);
		// With 1000 the click goes through, and levelToLoad 0 resolves to HighestCompletedLevel +
		// 1, so 4 gives level 5; the bank stays 1000.
		PlayerPrefs.SetInt ("Bank", 1000);
		Click (table);
		Frames (1.1f);
		Assert.Equal ("Hypnotic", PlayerPrefs.GetString ("tableName"));
		Assert.Equal (5, PlayerPrefs.GetInt ("CurrentLevel"));
		Assert.Equal (1000, PlayerPrefs.GetInt ("Bank"));
	}

	[Fact]
	public void SimonsTableNeedsFiftyThousandThenSavesSeatsAndTopsUp () {
		// A bank of 49999 is refused here and 60000 is accepted below.
		PlayerPrefs.SetInt ("Bank", 49999);
		GUITexture button = Button ("simon", 0.5f, 0.5f);
		SimonPrep simon = button.gameObject.AddComponent<SimonPrep> ();
		simon.tableName = "Simon";
		simon.inProgressPlayer = 200000;
		simon.StartingBalance = 100;
		Host.Step (0.02f);
		Click (button);
		Frames (1.1f);
		Assert.Equal ("", Application.loadedLevelName);
		PlayerPrefs.SetInt ("Bank", 60000);
		Click (button);
		Frames (1.1f);
		Assert.Equal ("Simon", PlayerPrefs.GetString ("tableName"));
		// Seat 0 is named Player, seat 1 takes the component's tableName and seat 5 is saved as
		// "--".
		Assert.Equal ("Player Simon --", PlayerPrefs.GetString ("inProgressSeat0name") + " " + PlayerPrefs.GetString ("inProgressSeat1name") + " " + PlayerPrefs.GetString ("inProgressSeat5name"));
		Assert.Equal (200000, PlayerPrefs.GetInt ("inProgressSeat0bank"));
		// Bank is replaced by inProgressPlayer, not added to: 60000 becomes 200000.
		Assert.Equal (200000, PlayerPrefs.GetInt ("Bank"));
		Assert.Equal (100, PlayerPrefs.GetInt ("startingBalance"));
		Assert.Equal ("DeerScene", Application.loadedLevelName);
	}

	[Fact]
	public void NemesisTableNeedsTheSmallBetThenSeatsTheNemesis () {
		// 9999 is refused and 10000 accepted, so the entry amount lies between them.
		PlayerPrefs.SetInt ("Bank", 9999);
		GUITexture button = Button ("nemesis", 0.5f, 0.5f);
		button.gameObject.AddComponent<NemesisPrep> ();
		Host.Step (0.02f);
		Click (button);
		Frames (1.1f);
		Assert.Equal ("", Application.loadedLevelName);
		PlayerPrefs.SetInt ("Bank", 10000);
		Click (button);
		Frames (1.1f);
		Assert.Equal ("Nemesis", PlayerPrefs.GetString ("inProgressSeat5name"));
		Assert.Equal ("Player", PlayerPrefs.GetString ("inProgressSeat2name"));
		Assert.Equal ("Table13", Application.loadedLevelName);
	}

	[Fact]
	public void CardBackIsSavedAndPaintedOnTheTablesCardBacks () {
		GameObject back = Cube ("CardBack"), face = Cube ("Card", 2);
		// Both cubes carry the Card tag; they differ in name, and only the one named CardBack is
		// expected to take the texture.
		back.tag = face.tag = "Card";
		GUITexture button = Button ("back", 0.5f, 0.1f);
		button.gameObject.AddComponent<SetCardBack> ().cardTextureName = "92";
		Host.Step (0.02f);
		Click (button);
		Assert.Equal ("92", PlayerPrefs.GetString ("preferredCardback"));
		Assert.Equal ("92", back.renderer.material.mainTexture.name);
		Assert.Null (face.renderer.material.mainTexture);
	}

	[Fact]
	public void CustomizeButtonActivatesThePanelOnRelease () {
		GUITexture button = Button ("customize", 0.5f, 0.5f);
		ShowCustomizeScreen show = button.gameObject.AddComponent<ShowCustomizeScreen> ();
		show.it = Make ("panel");
		Make ("colours").transform.parent = show.it.transform;
		show.it.SetActiveRecursively (false);
		Host.Step (0.02f);
		Click (button);
		// GameObject.Find returns only active objects, so finding colours shows the child was
		// activated too.
		Assert.True (show.it.active && GameObject.Find ("colours"));
	}

	/// <summary>
	/// Builds the music button with its on texture, an AudioSource and a MusicToggle holding the
	/// off texture, then runs two seconds of frames before the callers look.
	/// </summary>
	MusicToggle Music () {
		GUITexture button = Button ("music", 0.5f, 0.5f);
		button.texture = (Texture)Resources.Load ("on");
		button.gameObject.AddComponent<AudioSource> ();
		MusicToggle toggle = button.gameObject.AddComponent<MusicToggle> ();
		toggle.offImage = (Texture)Resources.Load ("off");
		Frames (2, 0.02f);
		return toggle;
	}

	[Fact]
	public void MusicPlaysAfterTheFadeAndAClickTurnsItOff () {
		MusicToggle toggle = Music ();
		AudioSource music = toggle.GetComponent<AudioSource> ();
		Assert.True (music.isPlaying);
		Assert.Equal ("on", toggle.me.texture.name);
		Click (toggle.me);
		Frames (1.1f);
		Assert.False (music.isPlaying);
		// Off is saved as 0 under Music, the same value the next test saves itself to start with
		// music off.
		Assert.Equal (0, PlayerPrefs.GetInt ("Music"));
		Assert.Equal ("off", toggle.me.texture.name);
	}

	[Fact]
	public void MusicSavedOffStaysOffAndAClickTurnsItOn () {
		PlayerPrefs.SetInt ("Music", 0);
		MusicToggle toggle = Music ();
		Assert.False (toggle.GetComponent<AudioSource> ().isPlaying);
		Assert.Equal ("off", toggle.me.texture.name);
		Click (toggle.me);
		Frames (1.1f);
		Assert.True (toggle.GetComponent<AudioSource> ().isPlaying);
		Assert.Equal (1, PlayerPrefs.GetInt ("Music"));
	}
}
