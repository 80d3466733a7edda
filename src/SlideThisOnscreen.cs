/*
 * Slides a GUITexture up from 55 pixels below its resting height: startFadeIn starts the motion,
 * Update calls fadeIn each frame while fadedIn is between 0 and 1, and fadeOut drops it back at
 * once.
 */
using System;

[Serializable]
public class SlideThisOnscreen : UnityEngine.MonoBehaviour
{
    public UnityEngine.GUITexture me;
    public float fadedIn;
    
    public SlideThisOnscreen()
    {
        fadedIn = 1f;
    }
    
    public virtual void Start()
    {
        me = (UnityEngine.GUITexture)this.transform.GetComponent("GUITexture");
        if ((me != null))
        {
            UnityEngine.Rect tempRect = me.pixelInset;
            tempRect.y = -55;
            me.pixelInset = tempRect;
        }
    }
    
    public virtual void startFadeIn()
    {
        // Starts above zero because Update only moves the texture while fadedIn is positive.
        fadedIn = 0.01f;
        if ((me != null))
        {
            UnityEngine.Rect tempRect = me.pixelInset;
            tempRect.y = -55;
            me.pixelInset = tempRect;
        }
    }
    
    public virtual void fadeOut()
    {
        // Zero stops Update's calls, so the texture stays at -55 until startFadeIn runs again.
        fadedIn = 0;
        if ((me != null))
        {
            UnityEngine.Rect tempRect = me.pixelInset;
            tempRect.y = (-55 + (fadedIn * 55));
            me.pixelInset = tempRect;
        }
    }
    
    public virtual void fadeIn()
    {
        if ((fadedIn != 1f))
        {
            if ((fadedIn < 0.8f))
            {
                // Steps of 0.05 from 0.01 reach 0.81 after 16 frames, where y is about -10, and
                // the next frame snaps to 1 and y 0.
                fadedIn = (fadedIn + 0.05f);
            }
            else
            {
                fadedIn = 1f;
            }
            UnityEngine.Rect tempRect = me.pixelInset;
            tempRect.y = (-55 + (fadedIn * 55));
            me.pixelInset = tempRect;
        }
    }
    
    public virtual void Update()
    {
        if (((me != null) && (fadedIn > 0) && (fadedIn != 1f)))
        {
            this.fadeIn();
        }
    }
}
