/*
 * Loads the scene named in levelName on xMouseUp; with the default empty name the click does
 * nothing.
 */
using UnityEngine;

[System.Serializable]
public class ClickLoadLevel : MonoBehaviour {

	public  string levelName ;
	
	//
	// Methods
	//
	public   ClickLoadLevel () {
		levelName = string.Empty;
	}
	
	public  void xMouseUp () {
		if( levelName.Length > 0 )
			Application.LoadLevel (levelName);
	}
	
	public virtual void Main () {}
}
