using UnityEngine;
using System;


// this is an onscreen button that starts the level after the current one
// it sets all the environment variables on the device based on what the level was specified to be
// note that this can erase progress of a player unless he has some sort of PWD system enabled
// you can set the level number in member variable levelToLoad
// and the level switcher will go there automatically
// the value of -1 means "do nothing", the value of 0 means "get next numbered level"
// (the highest completed level plus one)
 [Serializable]
public class GoNextLevel : MonoBehaviour
{
	/// <summary>
	/// Every table loads this same scene; the tables differ only through the preferences written
	/// before the load.
	/// </summary>
	public string myLevelName = "Table4";  // always the same
	public Rect originalRect;
	public GUITexture me;
	public float fadedIn = 1.0f;
	public float fadeInDelay;
	public string tableName = "";
	public string tableCover = "";
	public int tableBanks = 0;
	public string tableSong = "";
	public int smallBet = 5;
	public int bigBet = 10;
	public int bonus = 5000;
	public int StartingBalance = 500;
	public int EndingBalance = 500;
	public int levelToLoad = -1;
	public Material notEnoughMoneyMaterial;
	
	
	
	
	
	
	/// <summary>
	/// The button starts fully transparent and only fades in when the bank covers smallBet. fadedIn
	/// stays 1.0 until startFadeIn runs, so Update does not fade before fadeInDelay.
	/// </summary>
	public virtual void  Start (){
		me = (((transform.GetComponent("GUITexture")) as  GUITexture));
		if (me)
		{
			var  tempColor = me.color;tempColor.a= 0;me.color=tempColor;
			// This compares against the smallBet field (default 5), not the per-table smallBet
			// preference written by goDoIt.
			if (PlayerPrefs.GetInt("Bank") >= smallBet)
				Invoke("startFadeIn", fadeInDelay);
		}
		
		// if not enough money to play, copy new material to material
		// the other possibility is to disable player from changing levels but I think
		// it's a bit rude
		if (notEnoughMoneyMaterial && PlayerPrefs.GetInt("Bank") < smallBet)
			GetComponent<Renderer>().material= notEnoughMoneyMaterial;
	}
	
	public virtual void  xMouseDown (){
		
		if ((me))
		{
			originalRect = me.pixelInset;
			// This shrinks the button by 10% and keeps it centred. For example, a 100x50 inset
			// becomes 90x45, moved by 5 and 2.5.
			me.pixelInset = (InsetRect(originalRect, me.pixelInset.width - me.pixelInset.width *.9f , me.pixelInset.height - me.pixelInset.height *.9f));
		}
	}
	
	/// <summary>
	/// The origin moves by half of each amount, so the centre stays put. Negative amounts grow the
	/// rectangle instead.
	/// </summary>
	public virtual Rect  InsetRect ( Rect r ,   float amountX  ,   float amountY  ){
		r.x = (r.x + amountX / 2);
		r.y = (r.y + amountY / 2);
		r.width = r.width - amountX;
		r.height = r.height - amountY;
		return r;
	}
	
	/// <summary>
	/// Setting fadedIn to 0 is what makes Update start calling fadeIn.
	/// </summary>
	public virtual void  startFadeIn (){fadedIn = 0; }
	
	/// <summary>
	/// Alpha rises by 0.01 per frame up to 0.8, then snaps to exactly 1.0, about 80 frames in all.
	/// Update stops fading only on an exact 1.0, so keep the snap.
	/// </summary>
	public virtual void  fadeIn (){
		if (fadedIn != 1.0f)
		{
			if (fadedIn < .8f)
				fadedIn += .01f;
			else
				fadedIn = 1.0f;
			var  tempColor = me.color;tempColor.a= fadedIn;me.color=tempColor;
		}
	}
	
	
	/// <summary>
	/// This restores the rectangle saved on press, then waits 1 second before changing tables.
	/// </summary>
	public virtual void  xMouseUp (){
		if ((me))
			me.pixelInset = originalRect;
		// if not enough money to play, sorry, you can't
		if (PlayerPrefs.GetInt("Bank") >= smallBet)
			Invoke("goDoIt", 1);
		
	}
	
	
	public virtual void  Update (){
		if ((me))
		{
			if (fadedIn != 1.0f)
				fadeIn();
			
			// Press and release are hit-tested separately. A release outside the button leaves it
			// shrunk and loads nothing.
			if (Input.GetButtonDown("Fire1") && me.HitTest(Input.mousePosition))
				xMouseDown();
			if (Input.GetButtonUp("Fire1") && me.HitTest(Input.mousePosition))
				xMouseUp();
		}
	}
	
	public virtual void  goDoIt (){
		GameObject loadScreen = GameObject.Find("Loading");
		// optionally move the loading screen into view
		if ((loadScreen))
			loadScreen.transform.position = new Vector3(.5f, .5f, 0);
		
		// With -1 only the loading screen moves. No preferences are written and no level loads.
		if (levelToLoad != -1)
		{
			int newLevel = levelToLoad;
			// 0 means the highest completed level plus one. With nothing saved, GetInt returns 0,
			// so this gives 1.
			if (newLevel == 0)
			{
				newLevel = PlayerPrefs.GetInt("HighestCompletedLevel");
				newLevel++;
			}
			
			// top the bank back up to the minimum
			if (PlayerPrefs.GetInt("Bank", 500) < 500)
				PlayerPrefs.SetInt("Bank", 500);
			PlayerPrefs.SetInt("gameInProgress", 0);
			// Only levels 1 to 8 write table settings, and each branch writes the same keys. Any
			// other number keeps the previous table's settings, so keep the key set identical when
			// adding a table.
			if (newLevel == 1)
			{
				// ======= First Table
				PlayerPrefs.SetString("tableName", "Easy");
				PlayerPrefs.SetString("tableCover", "GreenFelt");
				PlayerPrefs.SetInt("tableBanks", 250);
				PlayerPrefs.SetString("tableSong", "Funland");
				PlayerPrefs.SetInt("smallBet", 10);
				PlayerPrefs.SetInt("bigBet", 20);
				PlayerPrefs.SetInt("bonus", 4000);
				PlayerPrefs.SetString("preferredColor", "");
				
				
			}
			// ======= Second Table
			else
			{
				if (newLevel == 2)
				{
					PlayerPrefs.SetString("tableName", "Medium");
					PlayerPrefs.SetString("tableCover", "TealFelt");
					PlayerPrefs.SetInt("tableBanks", 3000);
					PlayerPrefs.SetString("tableSong", "Funland");
					PlayerPrefs.SetInt("smallBet", 50);
					PlayerPrefs.SetInt("bigBet", 100);
					PlayerPrefs.SetInt("bonus", 9000);
					PlayerPrefs.SetString("preferredColor", "");
					
					
				}
				// ======= Third Table
				else
				{
			
					if (newLevel == 3)
					{
						PlayerPrefs.SetString("tableName", "Hard");
						PlayerPrefs.SetString("tableCover", "BlueFelt");
						PlayerPrefs.SetInt("tableBanks", 9000);
						PlayerPrefs.SetString("tableSong", "Funland");
						PlayerPrefs.SetInt("smallBet", 1000);
						PlayerPrefs.SetInt("bigBet", 2000);
						PlayerPrefs.SetInt("bonus", 24000);
						PlayerPrefs.SetString("preferredColor", "");
						
						
					}
					// ======= Fourth Table
					else
					{
						if (newLevel == 4)
						{
							PlayerPrefs.SetString("tableName", "Insane");
							PlayerPrefs.SetString("tableCover", "PurpleFelt");
							PlayerPrefs.SetInt("tableBanks", 30000);
							PlayerPrefs.SetString("tableSong", "Funland");
							PlayerPrefs.SetInt("smallBet", 2000);
							PlayerPrefs.SetInt("bigBet", 4000);
							PlayerPrefs.SetInt("bonus", 70000);
							PlayerPrefs.SetString("preferredColor", "");
							
							
						}
						// ======= Fifth Table
						else
						{
						if (newLevel == 5)
						{
							PlayerPrefs.SetString("tableName", "Hypnotic");
							PlayerPrefs.SetString("tableCover", "RedFelt");
							PlayerPrefs.SetInt("tableBanks", 60000);
							PlayerPrefs.SetString("tableSong", "Funland");
							PlayerPrefs.SetInt("smallBet", 5000);
							PlayerPrefs.SetInt("bigBet", 10000);
							PlayerPrefs.SetInt("bonus", 120000);
							PlayerPrefs.SetString("preferredColor", "");
							
							
						}
						// ======= Sixth Table
						else
						{
							if (newLevel == 6)
							{
								PlayerPrefs.SetString("tableName", "Epic");
								PlayerPrefs.SetString("tableCover", "Road");
								PlayerPrefs.SetInt("tableBanks", 100000);
								PlayerPrefs.SetString("tableSong", "tableSong");
								PlayerPrefs.SetInt("smallBet", 10000);
								PlayerPrefs.SetInt("bigBet", 20000);
								PlayerPrefs.SetInt("bonus", 250000);
								PlayerPrefs.SetString("preferredColor", "");
							}
							// ======= Seventh Table
						else
						{
							if (newLevel == 7)
							{
								PlayerPrefs.SetString("tableName", "Admiral");
								PlayerPrefs.SetString("tableCover", "Water");
								PlayerPrefs.SetInt("tableBanks", 400000);
								PlayerPrefs.SetString("tableSong", "tableSong");
								PlayerPrefs.SetInt("smallBet", 25000);
								PlayerPrefs.SetInt("bigBet", 50000);
								PlayerPrefs.SetInt("bonus", 1000000);
								PlayerPrefs.SetString("preferredColor", "");
							}
							// ======= Eighth Table
							else
							{
							if (newLevel == 8)
							{
								PlayerPrefs.SetString("tableName", "Legendary");
								PlayerPrefs.SetString("tableCover", "BlackLeather");
								PlayerPrefs.SetInt("tableBanks", 2000000);
								PlayerPrefs.SetString("tableSong", "tableSong");
								PlayerPrefs.SetInt("smallBet", 50000);
								PlayerPrefs.SetInt("bigBet", 100000);
								PlayerPrefs.SetInt("bonus", 3000000);
								PlayerPrefs.SetString("preferredColor", "");
							}
							}
						}
						}
						}
					}
				}
			}
		// CurrentLevel is stored even for a number with no table branch.
		PlayerPrefs.SetInt("CurrentLevel", newLevel);
		// go to new table
		Application.LoadLevel(myLevelName);
		}
	}
}
