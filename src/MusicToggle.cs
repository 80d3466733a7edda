/*
 * Shows a music on/off button that fades in after fadeInDelay and, once fully visible, applies the
 * saved Music preference by playing the attached AudioSource or showing offImage. A press shrinks
 * the button. Releasing over it restores the size and, one second later, flips the preference and
 * starts or stops the music; releasing elsewhere only restores the size. The Music key in
 * PlayerPrefs holds the setting and defaults to on.
 */
using UnityEngine;
using System;

// this script drives the onscreen music on/off toggle button
// it saves the "Music" preference and plays or stops the music
 [Serializable]
public class MusicToggle : MonoBehaviour
{
	public string myLevelName = "Table4";
	public Rect originalRect;
	public GUITexture me;
	public Texture onImage;
	public Texture offImage;
	public float fadedIn = 1.0f;
	public float fadeInDelay ;
	public int playMusic;
	
	
	// Use this for initialization
	public virtual void  Start (){
		me = (((transform.GetComponent("GUITexture")) as  GUITexture));
		if ((me))
		{
			var  tempColor = me.color;tempColor.a= 0;me.color=tempColor;
			// onImage is taken from the texture the button starts with, replacing any value set in
			// the inspector.
			onImage = me.texture;
			originalRect = me.pixelInset;
			Invoke("startFadeIn", fadeInDelay);
			
		}
	}
	
	public virtual void  xMouseDown (){
		if ((me))
			me.pixelInset = (InsetRect(originalRect, me.pixelInset.width - me.pixelInset.width *.9f , me.pixelInset.height - me.pixelInset.height *.9f));
	}
	
	public virtual Rect  InsetRect ( Rect r ,   float amountX  ,   float amountY  ){
		r.x = (r.x + amountX / 2);
		r.y = (r.y + amountY / 2);
		r.width = r.width - amountX;
		r.height = r.height - amountY;
		return r;
	}
	
	public virtual void  startFadeIn (){fadedIn = 0; }
	
	public virtual void  fadeIn (){
		if (fadedIn != 1.0f)
		{
			if (fadedIn < .8f)
				fadedIn += .01f;
			else
			{
				// Starting from 0, fadedIn reaches .8 after about 80 frames, then jumps to 1 and
				// the saved music setting is applied once; fadeIn stops running after that.
				fadedIn = 1.0f;
				decideAndPlay();
			}
			var  tempColor = me.color;tempColor.a= fadedIn;me.color=tempColor;
		}
	}
	
	public virtual void  xMouseLeave (){
		if ((me))
			me.pixelInset = originalRect;
	}
	
	
	public virtual void  xMouseUp (){
		if ((me))
			me.pixelInset = originalRect;
		Invoke("toggleIt", 1);
	}
	
	
	public virtual void  Update (){
		if ((me))
		{
			if (fadedIn != 1.0f)
				fadeIn();
		
			if (Input.GetButtonDown("Fire1") && me.HitTest(Input.mousePosition))
				xMouseDown();
			
			if (Input.GetButtonUp("Fire1"))
			{
				if (me.HitTest(Input.mousePosition))
					xMouseUp();
				else
					xMouseLeave();
			}
		}
	}
	
	
	// for actually playing music
	public virtual void  decideAndPlay (){
		// A missing key reads as 1 and is written back, so music defaults to on and the key exists
		// afterwards.
		int playMusic = PlayerPrefs.GetInt("Music",1);
		PlayerPrefs.SetInt("Music",playMusic);
	
			if (playMusic != 0)
			{
				justPlayIt();
			}
			else
				me.texture = offImage;
		
	}
	
	// object must have an audio source with an audio clip assigned
	
	public virtual void  justPlayIt (){
		var  music = ((gameObject.GetComponent("AudioSource")) as  AudioSource);
		music.Play();
		me.texture = onImage;
	}
	
	public virtual void  justStopIt (){
		var  music = ((gameObject.GetComponent("AudioSource")) as  AudioSource);
		music.Stop();
		me.texture = offImage;
	}
	
	
	public virtual void  toggleIt (){
		playMusic = PlayerPrefs.GetInt("Music",0);
		if (playMusic == 0)
			playMusic = 1;
		else
			playMusic = 0;
			PlayerPrefs.SetInt("Music",playMusic);
			if (playMusic != 0)
			{
				justPlayIt();
			}
			else
				justStopIt();
	}
}
