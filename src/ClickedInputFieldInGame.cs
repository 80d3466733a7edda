using UnityEngine;

[System.Serializable]
public class ClickedInputFieldInGame : MonoBehaviour {

	public  TextMesh textMesh ;
	public  bool usingNameKeyboard ;
	//
	// Methods
	//
	public   ClickedInputFieldInGame () {
	}
	
	public  void xMouseUp () {
		// Only raises the flag; other code watches it to show the name keyboard.
		usingNameKeyboard = true;
	}
	
	public virtual void Main () {}
}
