/*
 * Sends the player's name and bank to the leader board on press, then loads the leader board
 * level, or level 0 when myLevelName is empty.
 */
using UnityEngine;
using System.Collections;
using System;

// sends the player's bank to the leaderboard once, then loads the leaderboard level

 [Serializable]
public class LeaderboardSave : MonoBehaviour
{
	public string serverURL;
	public TextMesh scoreNames;
	public TextMesh scorePoints;
	public string myLevelName;
	public bool sent;
	
	public LeaderboardSave (){
	serverURL = "http://www.scores.example/leaderboard.php?";
	myLevelName = "Leaderboard";
	}
	
	// Use this for initialization
	public virtual void  Start (){
		sent = false;
	}
	
	public virtual IEnumerator  xMouseDown (){
		int money = PlayerPrefs.GetInt("Bank");
		var  myname = WWW.EscapeURL(PlayerPrefs.GetString("PlayerName","Player"));
		// sent allows at most one submission per scene load; a zero or negative bank is not posted
		// but still counts as sent.
		if (!sent)
		{
		if (PlayerPrefs.GetInt("Bank") > 0)
		{
			string newString;
			newString = serverURL + "n="+ myname +"&s="+money;
		
			var  www = new WWW(newString);
			yield return www;
		}
		sent = true;
		}
		if (myLevelName == "")
			Application.LoadLevel(0);
		else
			Application.LoadLevel(myLevelName);
	}
		
}
