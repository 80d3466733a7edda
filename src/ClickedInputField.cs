/*
 * On xMouseUp, passes the text mesh's current text to scoreHandler.OpenKeyboard; both references
 * must be assigned before a click.
 */
using UnityEngine;

[System.Serializable]
public class ClickedInputField : MonoBehaviour {

	public  SimonPrep scoreHandler ;
	public  string whatToEnter ;
	public  TextMesh textMesh ;
	//
	// Methods
	//
	public   ClickedInputField () {
	}
	
	public  void xMouseUp () {
		scoreHandler.OpenKeyboard (textMesh.text);
	}
	
	public virtual void Main () {}
}
