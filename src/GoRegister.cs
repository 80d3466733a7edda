using UnityEngine;
using System;


// this is the onscreen registration action
// it opens an external browser on the PayPal payment page
// the hosted button id must match the button set up in your PayPal account
 [Serializable]
public class GoRegister : MonoBehaviour
{
	/// <summary>
	/// This opens the page in the external browser. Nothing here learns whether a payment was made.
	/// </summary>
	public virtual void  xMouseUp (){
		Application.OpenURL("https://www.paypal.com/cgi-bin/webscr?cmd=_s-xclick&hosted_button_id=YOUR_HOSTED_BUTTON_ID");
	}
}
