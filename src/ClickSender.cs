using UnityEngine;

[System.Serializable]
public class ClickSender : MonoBehaviour {

	// the object Fire1 went down on
	public  GameObject pressed ;
	
	//
	// Methods
	//
	public   ClickSender () {
	}
	
	/// <summary>
	/// Sends xMouseDown to the object under the pointer, xMouseDrag to it while Fire1 is held, and on
	/// release xMouseUp if the pointer is still over it, else xMouseLeave.
	/// </summary>
	public  void Update () {
		if (Input.GetButtonDown ("Fire1")) {
			pressed = objectUnderMouse ();
			if (pressed)
				pressed.SendMessage ("xMouseDown", SendMessageOptions.DontRequireReceiver);
		}
		if (pressed && Input.GetButton ("Fire1"))
			pressed.SendMessage ("xMouseDrag", SendMessageOptions.DontRequireReceiver);
		if (pressed && Input.GetButtonUp ("Fire1")) {
			if (objectUnderMouse () == pressed)
				pressed.SendMessage ("xMouseUp", SendMessageOptions.DontRequireReceiver);
			else
				pressed.SendMessage ("xMouseLeave", SendMessageOptions.DontRequireReceiver);
			pressed = null;
		}
	}
	
	public  GameObject objectUnderMouse () {
		RaycastHit hit;
		if (Physics.Raycast (Camera.main.ScreenPointToRay (Input.mousePosition), out hit))
			return hit.collider.gameObject;
		return null;
	}
}
