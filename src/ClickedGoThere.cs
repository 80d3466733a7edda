/*
 * Opens the address held in theURL with the platform's default handler each time xMouseUp is
 * called.
 */
using UnityEngine;

[System.Serializable]
public class ClickedGoThere : MonoBehaviour {

	public  string theURL ;
	
	//
	// Methods
	//
	public   ClickedGoThere () {
		theURL = "http://bit.ly/NDkSbo";
	}
	
	public  void xMouseUp () {
		Application.OpenURL (theURL);
	}
	
	public virtual void Main () {}
}
