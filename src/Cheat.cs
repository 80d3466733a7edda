using UnityEngine;

[System.Serializable]
public class Cheat : MonoBehaviour {

	public  int cheatAmount ;
	public  bool isOldCheat ;
	// game engine
	public  GameObject engine ;
	
	//
	// Methods
	//
	public   Cheat () {
		cheatAmount = 10000;
		isOldCheat = true;
	}
	
	/// <summary>
	/// Either adds cheatAmount straight to the saved bank, or asks the engine to play a card trick
	/// and uses up one stored trick, never dropping the count below zero.
	/// </summary>
	public  void xMouseDown () {
		if (isOldCheat) {
			int amt = PlayerPrefs.GetInt ("Bank", 0);
			amt += cheatAmount;
			PlayerPrefs.SetInt ("Bank", amt);
		}else{
			// send message to the game engine to handle the card cheat
			engine.SendMessage ("cheat");
			int cheatInventory = PlayerPrefs.GetInt ("Cheat", 0);
			if( cheatInventory > 0 ) 
				PlayerPrefs.SetInt ("Cheat", cheatInventory - 1);
		}
	}
	
	public virtual void Main () {}
}
