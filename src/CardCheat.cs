using UnityEngine;

[System.Serializable]
public class CardCheat : MonoBehaviour {

	// the player's card that the trick changes
	public  PlayingCard playerCard ;
	
	//
	// Methods
	//
	public   CardCheat () {
	}
	
	/// <summary>
	/// Receives Cheat's "cheat" message: the player's card becomes the one picked in the pick-a-card
	/// trick; with none saved the card stays as it is.
	/// </summary>
	public  void cheat () {
		string cheatCard = PlayerPrefs.GetString ("CheatCard", "");
		if (cheatCard.Length > 0)
			playerCard.setValueOfPlayingCardToChar (cheatCard);
	}
}
