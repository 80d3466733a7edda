/*
 * Deals 52 cards from a component on the main camera, waits out the deal with Frames, then clicks
 * cards. It checks their textures through the Texture helper, their positions and scales, the
 * linked message objects' activity, the countdown text and PlayerPrefs.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The pick-a-card trick and the Fours memory game, on the camera over 52 cards.
public class CardGameTests : Scene {
	/// <summary>
	/// Made anew for each test; an index here is also the card's position in the game's deck
	/// string.
	/// </summary>
	PlayingCard[] cards;

	public CardGameTests () {
		cards = Cards ();
	}

	[Fact]
	public void PickACardDealsThenShowsScalesAndSavesTheClickedCard () {
		CheatCardDistributor trick = MainCamera ().AddComponent<CheatCardDistributor> ();
		trick.pickACard = Make ("pickACard");
		trick.nicelyDone = Make ("nicelyDone");
		trick.returnToMainMenu = Make ("returnToMainMenu");
		// At 5 s the deal is still running and a click reveals nothing; 7 s more lay every card at
		// z = -1.
		Frames (5);
		Click (cards[7].gameObject);
		Assert.Null (Texture (cards[7]));
		Assert.False (trick.nicelyDone.active);
		Frames (7);
		Assert.All (cards, c => Assert.Equal (-1, c.transform.position.z));
		Click (cards[7].gameObject);
		string letter = trick.deck.Substring (7, 1);
		// The revealed texture is named by the character code of the card's deck letter, so a
		// letter A would give "65".
		Assert.Equal ("" + (int)letter[0], Texture (cards[7]));
		Assert.Equal (1.2f, cards[7].transform.localScale.x, 3);
		Assert.Equal (letter, PlayerPrefs.GetString ("CheatCard"));
		Assert.True (trick.nicelyDone.active && trick.returnToMainMenu.active && !trick.pickACard.active);
		// A second pick leaves the saved card unchanged and only shrinks the other card to 0.8.
		Click (cards[8].gameObject);
		Assert.Equal (letter, PlayerPrefs.GetString ("CheatCard"));
		Assert.Equal (0.8f, cards[8].transform.localScale.x, 3);
		Frames (7);
		Assert.Equal (-1, cards[7].transform.position.z);
		Assert.All (cards.Where (c => c != cards[7]), c => Assert.Equal (0, c.transform.position.z));
	}

	FoursCardDistributor Fours (float deal = 12) {
		FoursCardDistributor game = MainCamera ().AddComponent<FoursCardDistributor> ();
		game.countDown = Make ("countDown").AddComponent<GUIText> ();
		game.pickACard = Make ("pickACard");
		game.nicelyDone = Make ("nicelyDone");
		game.soClose = Make ("soClose");
		game.stack = Stack ();
		Frames (deal);
		return game;
	}

	void Pick (params int[] picks) {
		foreach (int i in picks)
			Click (cards[i].gameObject);
	}

	[Fact]
	public void FoursCountsDownHidesMatchedFoursAndWinsAfterThirteen () {
		AudioSource winner = Make ("Winner").AddComponent<AudioSource> ();
		FoursCardDistributor game = Fours (11.4f);
		Assert.Equal ("10:00", game.countDown.text);
		Frames (0.6f);
		Assert.Equal ("09:59", game.countDown.text);
		// Groups indices 0 to 51 by specialValue, giving one group of card indices per rank.
		int[][] ranks = Enumerable.Range (0, 52).GroupBy (game.specialValue).Select (g => g.ToArray ()).ToArray ();
		Pick (ranks[0]);
		Frames (2.2f);
		Assert.Equal (1, game.pairs);
		Assert.All (ranks[0], i => Assert.Equal (0, cards[i].transform.position.z));
		foreach (int[] rank in ranks.Skip (1)) {
			Pick (rank);
			Frames (2.2f);
		}
		Assert.True (game.nicelyDone.active && !game.pickACard.active && winner.isPlaying);
		Assert.Equal (2000, PlayerPrefs.GetInt ("Bank"));
		Assert.Equal ("--:--", game.countDown.text);
		Frames (8);
		// Eight seconds after the win the stack holds 259, the seven-burst rain total that
		// ChipTests checks.
		Assert.Equal (259, game.stack.amount);
	}

	[Fact]
	public void FoursTurnsAMixedFourFaceDown () {
		FoursCardDistributor game = Fours ();
		// Takes the first card of four different rank groups, so no two of the picks match.
		int[] mixed = Enumerable.Range (0, 52).GroupBy (game.specialValue).Take (4).Select (g => g.First ()).ToArray ();
		Pick (mixed);
		Assert.Equal ("" + (int)game.deck[mixed[3]], Texture (cards[mixed[3]]));
		Frames (2.2f);
		Assert.All (mixed, i => Assert.Equal ("91", Texture (cards[i])));
		Assert.Equal (0, game.pairs);
	}

	[Fact]
	public void FoursPauseFreezesTheCountdownAndRunningOutShowsSoClose () {
		FoursCardDistributor game = Fours ();
		game.togglePause ();
		// The default 12 s deal already shows 09:59; 100 paused seconds leave it there, 60 running
		// ones give 08:59, and 540 more pass zero.
		Frames (100, 1);
		Assert.Equal ("09:59", game.countDown.text);
		game.togglePause ();
		Frames (60, 1);
		Assert.Equal ("08:59", game.countDown.text);
		Assert.False (game.soClose.active);
		Frames (540, 1);
		Assert.True (game.soClose.active && !game.pickACard.active);
		Assert.Equal ("--:--", game.countDown.text);
		Pick (0);
		Assert.Null (Texture (cards[0]));
	}
}
