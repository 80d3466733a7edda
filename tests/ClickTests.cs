/*
 * Puts one component on a cube under the main camera that the constructor makes, clicks the cube
 * through the Scene helpers and checks what changed. The checks cover PlayerPrefs,
 * Application.loadedLevelName, Host.openedURL, a card texture, a slider page, the floor's material
 * or a target's activity.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// What starts with a click on a 3D object, sent by the game's ClickSender on the camera.
public class ClickTests : Scene {
	public ClickTests () {
		MainCamera ();
	}

	/// <summary>
	/// Logs, in order, the mouse messages the sender delivers; up and leave add no trailing space,
	/// so they end each expected string.
	/// </summary>
	public class Recorder : MonoBehaviour {
		public string heard = "";
		public void xMouseDown () { heard += "down "; }
		public void xMouseDrag () { heard += "drag "; }
		public void xMouseUp () { heard += "up"; }
		public void xMouseLeave () { heard += "leave"; }
	}

	[Fact]
	public void SenderSendsUpForAReleaseOnTheObjectAndLeaveForOneOffIt () {
		Recorder on = Cube ("on", -2).AddComponent<Recorder> ();
		Recorder off = Cube ("off", 2).AddComponent<Recorder> ();
		Click (on.gameObject);
		// The drag starts on the cube at x = 2 and ends at the screen centre, off it, so that cube
		// hears leave where the clicked one heard up.
		Drag (320 + 96, 240, 320, 240);
		Assert.Equal ("down drag up", on.heard);
		Assert.Equal ("down drag leave", off.heard);
	}

	[Fact]
	public void MoneyCheatAddsTenThousandToTheBank () {
		GameObject cheat = Cube ("Cheat");
		cheat.AddComponent<Cheat> ();
		PlayerPrefs.SetInt ("Bank", 500);
		Click (cheat);
		Assert.Equal (10500, PlayerPrefs.GetInt ("Bank"));
	}

	[Fact]
	public void CardCheatTurnsThePlayersCardIntoTheSavedOneAndUsesUpACheat () {
		// With isOldCheat false the click is expected to act on the engine's CardCheat.
		Cheat cheat = Cube ("Cheat").AddComponent<Cheat> ();
		cheat.isOldCheat = false;
		cheat.engine = Make ("engine");
		CardCheat trick = cheat.engine.AddComponent<CardCheat> ();
		trick.playerCard = Cube ("card", 3).AddComponent<PlayingCard> ();
		Click (cheat.gameObject);
		// With no CheatCard saved the click changes nothing.
		Assert.Null (Texture (trick.playerCard));
		PlayerPrefs.SetString ("CheatCard", "C");
		PlayerPrefs.SetInt ("Cheat", 2);
		Click (cheat.gameObject);
		// The saved letter C shows as texture "67", its character code, and the cheat count drops
		// from 2 to 1; at 0 it stays 0.
		Assert.Equal ("67", Texture (trick.playerCard));
		Assert.Equal (1, PlayerPrefs.GetInt ("Cheat"));
		PlayerPrefs.SetInt ("Cheat", 0);
		Click (cheat.gameObject);
		Assert.Equal (0, PlayerPrefs.GetInt ("Cheat"));
	}

	[Fact]
	public void ClickLoadLevelLoadsItsLevelAndAnEmptyNameNothing () {
		ClickLoadLevel empty = Cube ("empty", -2).AddComponent<ClickLoadLevel> ();
		ClickLoadLevel table = Cube ("table", 2).AddComponent<ClickLoadLevel> ();
		table.levelName = "Table4";
		Click (empty.gameObject);
		// An empty levelName loads nothing.
		Assert.Equal ("", Application.loadedLevelName);
		Click (table.gameObject);
		Assert.Equal ("Table4", Application.loadedLevelName);
	}

	[Fact]
	public void ClickedGoThereOpensItsLink () {
		ClickedGoThere link = Cube ("link").AddComponent<ClickedGoThere> ();
		Click (link.gameObject);
		Assert.Equal (link.theURL, Host.openedURL);
	}

	[Fact]
	public void RegisterOpensThePaymentPageAndRegistersNothing () {
		Cube ("register").AddComponent<GoRegister> ();
		Click (GameObject.Find ("register"));
		Assert.StartsWith ("https://www.paypal.com/", Host.openedURL);
		// Registered stays 0, so DemoTimerTests must set it themselves.
		Assert.Equal (0, PlayerPrefs.GetInt ("Registered"));
	}

	[Fact]
	public void GoSliderPagesTheSliderBothWaysWithWrap () {
		Slider slider = Make ("Slider").AddComponent<Slider> ();
		slider.andWhichPage = Make ("page").AddComponent<TextMesh> ();
		GoSlider next = Cube ("next", 3, 4).AddComponent<GoSlider> ();
		GoSlider back = Cube ("back", -3, 4).AddComponent<GoSlider> ();
		next.isForward = true;
		next.slider = back.slider = slider;
		Click (next.gameObject);
		// Pages count 1 to 8; page 2 sits at x = -10, and back then next returns there.
		Assert.Equal ("2/8", slider.andWhichPage.text);
		Frames (3);
		Assert.Equal (-10, slider.transform.position.x, 1);
		Click (back.gameObject);
		Click (next.gameObject);
		Frames (2);
		Assert.Equal (-10, slider.transform.position.x, 1);
		Click (back.gameObject);
		Click (back.gameObject);
		Assert.Equal ("8/8", slider.andWhichPage.text);
	}

	[Fact]
	public void SetTableColorTintsFloorOrResetsItFromTheCover () {
		Renderer floor = Cube ("Floor", 0, -4).renderer;
		SetTableColor green = Cube ("green", -2).AddComponent<SetTableColor> ();
		SetTableColor reset = Cube ("reset", 2).AddComponent<SetTableColor> ();
		green.renderer.material.color = new Color (0, 1, 0);
		reset.isReset = true;
		Host.Step (0.02f);
		// The colour button's overlay starts fully transparent, and two more seconds pass before
		// it is clicked.
		Assert.Equal (0, green.me.color.a);
		Frames (2, 0.02f);
		Click (green.gameObject);
		Assert.Equal (new Color (0, 1, 0), floor.material.color);
		// The colour is saved as comma-separated r, g, b followed by an alpha written as 1.0.
		Assert.Equal ("0,1,0,1.0", PlayerPrefs.GetString ("preferredColor"));
		PlayerPrefs.SetString ("tableCover", "BlueFelt");
		Click (reset.gameObject);
		// A reset reads tableCover: BlueFelt gives blue and the saved colour is cleared.
		Assert.Equal (Color.blue, floor.material.color);
		Assert.Equal ("", PlayerPrefs.GetString ("preferredColor"));
		// With Floor inactive, the click is expected to log no floor found! instead of tinting.
		floor.gameObject.active = false;
		Assert.Contains ("no floor found!", Output (() => Click (green.gameObject)));
	}

	[Fact]
	public void SetTableFabricCoversFloorAndSavesACoverThatAColourResetKnows () {
		Renderer floor = Cube ("Floor", 0, -4).renderer;
		SetTableFabric leather = Cube ("leather").AddComponent<SetTableFabric> ();
		SetTableFabric water = Cube ("water", 2).AddComponent<SetTableFabric> ();
		leather.isLeather = water.isWater = true;
		leather.tableBlackLeather = new Material ();
		Click (leather.gameObject);
		Assert.Same (leather.tableBlackLeather, floor.material);
		Assert.Equal ("BlackLeather", PlayerPrefs.GetString ("tableCover"));
		water.tableSeaMaterial = new Material ();
		Click (water.gameObject);
		Assert.Equal ("Water", PlayerPrefs.GetString ("tableCover"));
		Cube ("reset", -2).AddComponent<SetTableColor> ().isReset = true;
		Click (GameObject.Find ("reset"));
		// With tableCover saved as Water, the reset gives gray.
		Assert.Equal (Color.gray, floor.material.color);
	}

	[Fact]
	public void GUIActivateTogglesItsTarget () {
		GUIActivate toggle = Cube ("toggle").AddComponent<GUIActivate> ();
		toggle.targetThing = Make ("panel");
		Click (toggle.gameObject);
		// The first click turns the new panel off, so it started active.
		Assert.False (toggle.targetThing.active);
		Click (toggle.gameObject);
		Assert.True (toggle.targetThing.active);
	}

	[Fact]
	public void BetSliderRoundsTheAmountToItsLeadingDigit () {
		SliderThing slider = BetSlider ();
		PlayerPrefs.SetInt ("Bank", 100000);
		slider.resetOpen (2750);
		// resetOpen rounds to one significant figure: 2750 gives 3000 and 37 gives 40.
		Assert.Equal ("$3000", slider.sliderAmount.text);
		slider.resetOpen (37);
		Assert.Equal ("$40", slider.sliderAmount.text);
		PlayerPrefs.SetInt ("Bank", 2900);
		slider.reset (50);
		for (int i = 0; i < 19; i++)
			slider.increase ();
		// With a bank of 2900, nineteen increases from 50 stop at the bank.
		Assert.Equal ("$2900", slider.sliderAmount.text);
	}

	SliderThing BetSlider () {
		GameObject track = Cube ("track");
		track.transform.localScale = new Vector3 (5, 1, 1);
		SliderThing slider = track.AddComponent<SliderThing> ();
		slider.thumb = Make ("thumb");
		slider.sliderAmount = Make ("amount").AddComponent<TextMesh> ();
		slider.minT = Make ("min").AddComponent<TextMesh> ();
		slider.maxT = Make ("max").AddComponent<TextMesh> ();
		return slider;
	}

	[Fact]
	public void BetSliderDragShowsGrowingAmountsUpToTheWholeBank () {
		SliderThing slider = BetSlider ();
		PlayerPrefs.SetInt ("Bank", 10000);
		slider.reset (100);
		// reset(100) sets the minimum to twice the argument and the maximum to four times it.
		Assert.Equal ("$200", slider.minT.text);
		Assert.Equal ("$400", slider.maxT.text);
		Assert.Equal ("$200", slider.sliderAmount.text);
		int[] shown = new[] { 300, 380, 430 }.Select (x => {
			Host.MoveMouse (x, 240);
			// The button is pressed only at the first position, so the later moves drag the thumb.
			if (x == 300)
				Host.Press ();
			Host.Step (0.02f);
			return int.Parse (slider.sliderAmount.text.Substring (1));
		}).ToArray ();
		Assert.True (slider.dragging && shown[0] < shown[1] && shown[1] < shown[2]);
		// At x = 430 the amount is the whole bank.
		Assert.Equal (10000, shown[2]);
		Host.MoveMouse (300, 400);
		Host.Release ();
		Host.Step (0.02f);
		Assert.False (slider.dragging);
	}
}
