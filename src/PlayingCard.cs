using UnityEngine;

[System.Serializable]
public class PlayingCard : MonoBehaviour {

	public  Vector3 dealtFrom ;
	// how far a dealt card comes toward the camera, which looks along +z
	public  Vector3 dealDistance ;
	public  float scaleUpFactor ;
	
	//
	// Methods
	//
	public   PlayingCard () {
		dealDistance = new Vector3 (0, 0, -1);
		scaleUpFactor = 1.5f;
	}
	
	public  void moveForward () {
		dealtFrom = transform.position;
		transform.position = dealtFrom + dealDistance;
	}
	
	public  void moveBack () {
		transform.position = dealtFrom;
	}
	
	/// <summary>
	/// Card textures are named by character code, so "A" shows "65".
	/// </summary>
	public  void setValueOfPlayingCardToChar (string cardChar) {
		setValueOfPlayingCard ("" + (int)cardChar[0]);
	}
	
	/// <summary>
	/// Shows the named texture; "91" is the card back.
	/// </summary>
	public  void setValueOfPlayingCard (string textureName) {
		renderer.material.mainTexture = (Texture)Resources.Load (textureName);
	}
	
	public  void scaleUp () {
		transform.localScale = transform.localScale * scaleUpFactor;
	}
}
