/*
 * Shows a clickable screen button that fades in after a delay. On release, if the stored bank
 * covers the small bet, it writes a table setup and a six-seat game in progress to PlayerPrefs,
 * then loads a level. Start hides the texture and schedules the fade. Update advances the fade
 * each frame and hit-tests mouse presses and releases against the texture.
 */
using UnityEngine;

[System.Serializable]
public class NemesisPrep : MonoBehaviour{

	public string myLevelName = "Table13";
	public Rect originalRect;
	public GUITexture me;
	public float fadedIn = 1;
	public float fadeInDelay;
	public GameObject it;
	public string tableName = "";
	public string tableCover = "";
	public int tableBanks = 0;
	public string tableSong = "";
	public int smallBet = 10000;
	public int bigBet = 20000;
	public int bonus = 50000;
	public int StartingBalance = 500;
	public int EndingBalance = 500;

	public bool usingNameKeyboard = false;
	public TextMesh theNameLabel;
	public Material notEnoughMoneyMaterial;
	
	public int inProgressSimon = 50000;
	public int inProgressPlayer = 50000;
	public string nemesisName = "Nemesis";

	public virtual void Start () {
		me = (GUITexture)gameObject.transform.GetComponent("GUITexture");
		if (me) {
			Color startColor = me.color;
			startColor.a = 0;
			me.color = startColor;
			Invoke("startFadeIn", fadeInDelay);
		}
		
		// Uses the same test that stops xMouseUp from starting a game, with a missing bank
		// counting as 0.
		if (notEnoughMoneyMaterial && PlayerPrefs.GetInt("Bank",0)<smallBet) GetComponent<Renderer>().material = notEnoughMoneyMaterial;
	}
	public virtual void xMouseDown () {
		if (it) {
		}
	}	
	public virtual void xMouseUp () {
		// Invoke finds goDoIt by its name string, so the game starts one second after release and
		// renaming the method breaks this call.
		if (PlayerPrefs.GetInt("Bank",0)>=smallBet) Invoke("goDoIt", 1);
	}
	
	public virtual void goDoIt () {
		PlayerPrefs.SetString("tableName", tableName);
		PlayerPrefs.SetString("tableCover", tableCover);
		PlayerPrefs.SetInt("tableBanks", tableBanks);
		PlayerPrefs.SetString("tableSong", tableSong);
		PlayerPrefs.SetInt("smallBet", smallBet);
		PlayerPrefs.SetInt("bigBet", bigBet);
		PlayerPrefs.SetInt("bonus", bonus);
		
		// mark saved game
		PlayerPrefs.SetInt("gameInProgress",1);
		
		// set default players
		PlayerPrefs.SetString("inProgressSeat0name", "--");
		// Only seats 2 and 5 are filled, with the player and the nemesis and their starting banks.
		// The other seats get "--" and 0.
		PlayerPrefs.SetInt("inProgressSeat0bank", 0);
		
		PlayerPrefs.SetString("inProgressSeat1name", "--");
		PlayerPrefs.SetInt("inProgressSeat1bank", 0);
				
		PlayerPrefs.SetString("inProgressSeat2name", "Player");
		PlayerPrefs.SetInt("inProgressSeat2bank", inProgressPlayer); 
		
		PlayerPrefs.SetString("inProgressSeat3name", "--");
		PlayerPrefs.SetInt("inProgressSeat3bank", 0);
		
		PlayerPrefs.SetString("inProgressSeat4name", "--");
		PlayerPrefs.SetInt("inProgressSeat4bank", 0);

		PlayerPrefs.SetString("inProgressSeat5name", nemesisName);
		PlayerPrefs.SetInt("inProgressSeat5bank", inProgressSimon);
		
		PlayerPrefs.SetString("preferredColor", "");		
		
		// give the lad some cash
		if (PlayerPrefs.GetInt("Bank",500)<500) PlayerPrefs.SetInt("Bank",500);


		// Balances are stored only when they differ. The bank is already at least 500 here, so
		// with bank 500 and EndingBalance 2000 the bank becomes 2000, while a bank of 1000 or more
		// is left as it is.
		if (StartingBalance!=EndingBalance) {
			PlayerPrefs.SetInt("startingBalance", StartingBalance);
			PlayerPrefs.SetInt("endingBalance", EndingBalance);
			if (PlayerPrefs.GetInt("Bank",500)<1000) PlayerPrefs.SetInt("Bank", EndingBalance);
		}
		
		Application.LoadLevel(myLevelName);
	}
	
	/// <summary>
	/// Splits each inset between both sides: Rect(0,0,100,50) with 10 and 4 gives (5,2,90,46).
	/// </summary>
	public virtual Rect InsetRect(Rect r, float amountX, float amountY) {
		r.x += amountX/2;
		r.y += amountY/2;
		r.width -= amountX;
		r.height -= amountY;
		return r;
	}
	
	public virtual void startFadeIn () {
		// Any value other than 1 makes Update keep calling fadeIn.
		fadedIn = 0; // start fading in now
	}
	public virtual void fadeIn () {
		if (fadedIn != 1) {
			// Alpha climbs 0.01 per frame, then jumps from about 0.8 to exactly 1, so the exact
			// inequality checks in Update and fadeIn stop.
			if (fadedIn>=.8f) fadedIn = 1; else fadedIn += 0.01f;
			Color fadeColor = me.color;
			fadeColor.a = fadedIn;
			me.color = fadeColor;
		}
	}
		
	public virtual void Update () {
		if (me) {
			
			if (fadedIn!=1) fadeIn();

			// A press or a release only counts when the pointer is over this texture at that
			// moment.
			if(Input.GetButtonDown("Fire1"))
			if(me.HitTest(Input.mousePosition)) xMouseDown();
			
			if(Input.GetButtonUp("Fire1"))
			if(me.HitTest(Input.mousePosition)) xMouseUp();
		}
	}

	public virtual void OnGUI () {
		// while the name keyboard is open, what is typed edits the name label
		if (usingNameKeyboard) theNameLabel.text = GUI.TextField(new Rect(Screen.width/2 - 100, 20, 200, 30), theNameLabel.text);
	}

	public virtual void OpenKeyboard (string playername) {
		usingNameKeyboard = true;
	}

	public virtual void Main () {
	
	}

}
