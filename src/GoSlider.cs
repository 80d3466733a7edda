using UnityEngine;
using System;


// this is an onscreen button that moves the sliding menu left or right 
// it activates the slider menu object in the scene the slider uses to slide all the menus
 [Serializable]
public class GoSlider : MonoBehaviour
{
	public bool isForward;
	public Slider slider;
	public Vector3 originalScale;
	public bool isDown;
	
	public virtual void  Start (){
		// The scale is captured once here, so any scale change made after Start is overwritten on
		// release.
		originalScale = transform.localScale;
	}
	
	public virtual void  xMouseDown (){
		transform.localScale = originalScale * .9f;
		isDown = true;
	}
	
	public virtual void  xMouseUp (){
		// This cancels every pending Invoke on this behaviour, not just one.
		CancelInvoke();
		transform.localScale = originalScale;
		isDown = false;
		if (isForward)
		{
			print("poo." + Time.time);
			slider.goNext();
		}
		else
			slider.goPrevious();
	}
}
