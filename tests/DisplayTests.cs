/*
 * Sets PlayerPrefs, adds a display component, steps once so it can start, and checks the text or
 * colour it wrote.
 */
using UnityEngine;
using Xunit;

// What the scene shows at start.
public class DisplayTests : Scene {

	[Fact]
	public void SetTextMeshColorPaintsItsMaterialAtStart () {
		SetTextMeshColor text = Cube ("text").AddComponent<SetTextMeshColor> ();
		Host.Step (0.1f);
		Assert.Equal (Color.red, text.renderer.material.color);
	}

	[Fact]
	public void BankShowsWithThousandsSeparatorsAndIsReported () {
		PlayerPrefs.SetInt ("Bank", 1234567);
		GUIText bank = Make ("bank").AddComponent<GUIText> ();
		bank.gameObject.AddComponent<ShowBankAmountInMyHead> ();
		// The bank is printed to output as score with the raw number, and shown with commas every
		// three digits.
		Assert.Contains ("score 1234567", Output (() => Host.Step (0.1f)));
		Assert.Equal ("$1,234,567", bank.text);
	}

	[Fact]
	public void LimitsShowTheTableWithItsBetsOrItsBonus () {
		PlayerPrefs.SetString ("tableName", "Easy");
		PlayerPrefs.SetInt ("smallBet", 10);
		PlayerPrefs.SetInt ("bonus", 4000);
		TextMesh limits = Make ("limits").AddComponent<TextMesh> ();
		TextMesh bonus = Make ("bonus").AddComponent<TextMesh> ();
		limits.gameObject.AddComponent<ShowLimitsInMyHead> ();
		bonus.gameObject.AddComponent<ShowLimitsInMyHead> ().isLimits = false;
		Host.Step (0.1f);
		// Limits show the small bet and twice it, so 10 gives $10 / $20; isLimits false shows the
		// bonus instead.
		Assert.Equal ("Easy\n$10 / $20", limits.text);
		Assert.Equal ("Easy\n Bonus: $4,000", bonus.text);
	}
}
