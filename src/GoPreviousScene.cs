using UnityEngine;
using System;


// this is an onscreen arrow button that slides the menu to the previous screen
// it fades in and shrinks slightly while it is held down
 [Serializable]
public class GoPreviousScene : MonoBehaviour
{
	public string levelName = "";
	public Slider slider;
	public Rect originalRect;
	public GUITexture me;
	/// <summary>
	/// This defaults to 0, so the arrow fades in from invisible. Set it to 1 to skip the fade.
	/// </summary>
	public float fadedIn;
	
	// Use this for initialization
	public virtual void  Start (){
		me = (((transform.GetComponent("GUITexture")) as  GUITexture));
		if ((me))
		{
			var  tempColor = me.color;tempColor.a= fadedIn;me.color=tempColor;
		}
	}
	
	public virtual void  xMouseDown (){
		if ((me))
		{
			originalRect = me.pixelInset;
			// The shrink is a fixed 9 by 18 pixels and stays centred, because the origin moves by
			// 4.5 and 9.
			me.pixelInset = (InsetRect(originalRect, 9, 18));
		}
	}
	
	
	public virtual void  xMouseUp (){
		// This runs only when both press and release hit the button.
		slider.goPrevious();
		if ((me))
			me.pixelInset = originalRect;
	}
	
	public virtual Rect  InsetRect ( Rect r ,   float amountX  ,   float amountY  ){
		r.x = (r.x + amountX / 2);
		r.y = (r.y + amountY / 2);
		r.width = r.width - amountX;
		r.height = r.height - amountY;
		return r;
	}
	
	/// <summary>
	/// Alpha rises by 0.01 per frame up to 0.8, then snaps to exactly 1.0, which ends the fade in
	/// Update.
	/// </summary>
	public virtual void  fadeIn (){
		if (fadedIn < .8f)
			fadedIn += .01f;
		else
			fadedIn = 1.0f;
		if ((me))
		{
			var  tempColor = me.color;tempColor.a= fadedIn;me.color=tempColor;
		}
	}
	
	
	public virtual void  Update (){
		if ((me))
		{
			if (fadedIn != 1.0f)
				fadeIn();
		
			if (Input.GetButtonDown("Fire1") && me.HitTest(Input.mousePosition))
				xMouseDown();
			if (Input.GetButtonUp("Fire1") && me.HitTest(Input.mousePosition))
				xMouseUp();
		}
	}
}
