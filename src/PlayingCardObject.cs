/*
 * Serializable data holders: a card's value and face, a hand's card array, and a win's score, high
 * card, mod array and order.
 */
using UnityEngine;

[System.Serializable]
public class PlayingCardObject {
	public int value;
	public int face;
	public PlayingCardObject () {
	}

}

[System.Serializable]
public class FullHand {
	public PlayingCardObject[] cards;
	public FullHand () {
	}
}

[System.Serializable]
public class Win {
	public int score;
	public int highcard;
	public int[] mod;
	public int order;
	public Win () {
	}
	
}
