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
		// Raises the flag; OnGUI watches it to show the name keyboard.
		usingNameKeyboard = true;
	}
	
	public  void OnGUI () {
		// while the name keyboard is open, what is typed edits the field's text
		if (usingNameKeyboard) textMesh.text = GUI.TextField (new Rect (Screen.width/2 - 100, 20, 200, 30), textMesh.text);
	}
	
	public virtual void Main () {}
}
