/*
 * Deals the card objects tagged "Card" forward one at a time and waits for a click on one of them.
 * The clicked card gets a letter from a shuffled deck string, and that letter is saved under the
 * "CheatCard" preference. Start shuffles the deck and schedules DealCards, which sets ready after
 * the last card so Update accepts clicks. A hit starts HideCard, which pulls the other cards back,
 * and calls goToMainMenu, which sets done.
 */
using UnityEngine;

[System.Serializable]
public class CheatCardDistributor : MonoBehaviour {

	public  GameObject cardProxy ;
	public  Vector3 offset ;
	public  string deck ;
	public  int whichCard ;
	public  int selectedCard ;
	public  GameObject[] allCards ;
	public  GameObject cheatCardTitle ;
	public  GameObject pickACard ;
	public  GameObject nicelyDone ;
	public  GameObject returnToMainMenu ;
	public  bool done ;
	public  bool ready ;
	
	//
	// Methods
	//
	public   CheatCardDistributor () {
		// Fifty-two characters; deck.Length sets how many cards DealCards and HideCard step
		// through, so allCards needs at least that many entries.
		deck = "AzByCxDwEvFuGtHsIrJqKpLoMnNmOlPkQjRiShTgUfVeWdXcYbZa";
		selectedCard = -1;
	}
	
	public  void Start () {
		done = false;
		ready = false;
		
		shuffleAllCards ();
		
		allCards = GameObject.FindGameObjectsWithTag ("Card");
	
		// The first card moves after one second and the next one every 0.2 seconds; the
		// CancelInvoke in DealCards ends the repeat.
		InvokeRepeating ("DealCards", 1, 0.2f);
		
		nicelyDone.SetActiveRecursively( false );
		returnToMainMenu.SetActiveRecursively( false );
	}
	
	public  void DealCards () {
		GameObject card = allCards[whichCard];
		PlayingCard pc = (PlayingCard)card.GetComponent("PlayingCard");
		pc.moveForward ();		
		whichCard++;
		// After the last card the index is reset to 0 for HideCard, and the parameterless
		// CancelInvoke stops every pending Invoke on this component.
		if( whichCard >= deck.Length ) {
			whichCard = 0;
			ready = true;
			CancelInvoke();
		}
	}
	
	public  void HideCard () {
		GameObject card = allCards[whichCard];
		PlayingCard pc = (PlayingCard)card.GetComponent("PlayingCard");
		// The chosen card stays forward and every other card moves back, one card per call.
		if( whichCard != selectedCard )
			pc.moveBack ();		
		whichCard++;
		if( whichCard >= deck.Length ) {
			whichCard = 0;
			CancelInvoke();
		}
	}
	
	public  void goToMainMenu () {
		nicelyDone.SetActiveRecursively( true );
		returnToMainMenu.SetActiveRecursively( true );		
		
		pickACard.SetActiveRecursively( false );
		
		done = true;

	}
	
	public  void Update () {	
		// Clicks are ignored until all cards have been dealt, and once a card has been chosen.
		if( !ready || done )
			return;
		
		GameObject go = null;
		PlayingCard pc = null;
        if (Input.GetButtonDown("Fire1")) {
			// Handle mouse button down/up - get the ray for the down/up point
			Ray ray = camera.ScreenPointToRay(Input.mousePosition);
			
			for (int i = 0; i < allCards.Length; i++) {
				go = allCards [i];
				Collider someCollider = go.collider;
				if( someCollider ) {
					if( someCollider.bounds.IntersectRay (ray) ) {
						pc = (PlayingCard)go.GetComponent("PlayingCard");
						// Card i in allCards takes the character at position i of the shuffled
						// deck, so the shuffle decides the letter.
						pc.setValueOfPlayingCardToChar( deck.Substring(i, 1) );
						selectedCard = i;
						pc.scaleUp ();
						string chosenCard = deck.Substring(i, 1);
						print("You chose card " + chosenCard);
						PlayerPrefs.SetString("CheatCard", chosenCard);
						InvokeRepeating ("HideCard", 1, 0.1f);
						goToMainMenu();
						break;
					}        
				}
			}
		}
	}
	
	/// <summary>
	/// Makes three passes, each putting every character at the front (a roll of 51 to 99) or the
	/// back of a new string, so the same characters are kept. For "ABC" with back, front, back the
	/// pass builds "A", then "BA", then "BAC".
	/// </summary>
	public  void shuffleAllCards () {
		string tempDeck = string.Empty;
		for( int i = 0; i < deck.Length; i++ )
			if( Random.Range(0, 100) > 50 )
				tempDeck = deck.Substring(i, 1) + tempDeck ;
			else
				tempDeck = tempDeck + deck.Substring(i, 1);
		deck = tempDeck;
		tempDeck = string.Empty;
		for( int i = 0; i < deck.Length; i++ )
			if( Random.Range(0, 100) > 50 )
				tempDeck = deck.Substring(i, 1) + tempDeck ;
			else
				tempDeck = tempDeck + deck.Substring(i, 1);
		deck = tempDeck;
		tempDeck = string.Empty;
		for( int i = 0; i < deck.Length; i++ )
			if( Random.Range(0, 100) > 50 )
				tempDeck = deck.Substring(i, 1) + tempDeck ;
			else
				tempDeck = tempDeck + deck.Substring(i, 1);
		deck = tempDeck;
	}
	
	public virtual void Main () {
	}
}
