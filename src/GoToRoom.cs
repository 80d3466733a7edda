using UnityEngine;
using System;


// this is an onscreen button that loads the named level
// the level only loads if the pointer was not dragged between press and release
 [Serializable]
public class GoToRoom : MonoBehaviour
{
	public Vector3 mouseLoc;
	public string levelName = "";
    public GUITexture me;
	
    public virtual void  Start (){
		me = (((transform.GetComponent("GUITexture")) as  GUITexture));
	}
		
	
	
	public virtual void  xMouseDown (){
    	mouseLoc = Input.mousePosition;
	}
	
	public virtual void  xMouseUp (){
		var  myMag = mouseLoc - Input.mousePosition ;
		// A pointer that moved 15 pixels or more between press and release counts as a drag and
		// loads nothing.
		if (myMag.magnitude < 15)
		{
			print("magma is " + myMag.magnitude+" and " + Time.time);
			// An empty levelName loads nothing.
			if (levelName.Length > 0)
		    Application.LoadLevel(levelName);
		}
	}
	
	public virtual void  Update (){
		if ((me))
		{
			if (Input.GetButtonDown("Fire1") && me.HitTest(Input.mousePosition))
				xMouseDown();
			if (Input.GetButtonUp("Fire1") && me.HitTest(Input.mousePosition))
				xMouseUp();
		}
	}
}
