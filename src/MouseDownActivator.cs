using UnityEngine;
using System;


// this script is for any clicked button like: tables, quit, someUrl, go back
// it quits, opens a URL, or loads a level by name or by number
 [Serializable]
public class MouseDownActivator : MonoBehaviour
{
	public int level;
	public string levelString = "";
	public bool isQuitButton;
	public string someUrl;


	// can send you to some URL if you stick it in
	
	public void  OnMouseDown (){
		// This logs the level number even when a URL or name is used instead.
		print("you clicked on " + level);
		
		// Order of priority: quit first, then URL, then the level by name, then the level by
		// index.
		if (isQuitButton)
			Application.Quit();
		else
			if (someUrl.Length > 0)
		{
			Application.OpenURL(someUrl);
		}
		else
			if (levelString != "")
			Application.LoadLevel(levelString);
		else
			Application.LoadLevel(level);
	}
}
