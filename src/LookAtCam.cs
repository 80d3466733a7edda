using UnityEngine;
using System;

// it forces the object it's written on to turn and face the main camera
 [Serializable]
public class LookAtCam : MonoBehaviour
{
	
	
	public LookAtCam (){
		

	}
	
	// Update is called once per frame
	public virtual void  Update (){
		// The second argument is the up vector, so the diagonal value tilts the object's roll.
		// This needs a camera tagged MainCamera.
		transform.LookAt(Camera.main.transform.position, new Vector3(.5f, .5f, .5f));
	}
}
