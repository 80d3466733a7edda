/*
 * A GUITexture button that fades in after fadeInDelay seconds and, when clicked, activates the
 * object it and all its children. Update drives everything: it advances the fade and checks Fire1
 * presses and releases against the texture's screen area. A press shrinks the texture to 90% about
 * its centre as feedback; the release restores the saved rect and calls goDoIt through Invoke.
 */
using System;

[Serializable]
public class ShowCustomizeScreen : UnityEngine.MonoBehaviour
{
    public UnityEngine.Rect originalRect;
    public UnityEngine.GUITexture me;
    public UnityEngine.GameObject it;
    public float fadedIn;
    public float fadeInDelay;
    public UnityEngine.GameObject TableColors;
    
    public ShowCustomizeScreen()
    {
        fadedIn = 1f;
    }
    
    public virtual void Start()
    {
        me = (UnityEngine.GUITexture)this.transform.GetComponent("GUITexture");
        if ((me != null))
        {
            UnityEngine.Color tempColor = me.color;
            tempColor.a = 0;
            me.color = tempColor;
            this.Invoke("startFadeIn", fadeInDelay);
        }
    }
    
    public virtual void xMouseDown()
    {
        if ((me != null))
        {
            // The rect is saved before shrinking so the release can put back the exact original
            // size.
            originalRect = me.pixelInset;
            // Each inset amount is a tenth of the size: a 200-wide inset loses 20 in width and its
            // x moves right by 10.
            me.pixelInset = this.InsetRect(originalRect, (me.pixelInset.width - (me.pixelInset.width * 0.9f)), (me.pixelInset.height - (me.pixelInset.height * 0.9f)));
        }
    }
    
    public virtual void xMouseUp()
    {
        if ((me != null))
        {
            me.pixelInset = originalRect;
        }
        this.Invoke("goDoIt", 0);
    }
    
    public virtual void goDoIt()
    {
        it.SetActiveRecursively(true);
    }
    
    public virtual UnityEngine.Rect InsetRect(UnityEngine.Rect r, float amountX, float amountY)
    {
        r.x = (r.x + (amountX / 2.0f));
        r.y = (r.y + (amountY / 2.0f));
        r.width = (r.width - amountX);
        r.height = (r.height - amountY);
        return r;
    }
    
    public virtual void startFadeIn()
    {
        fadedIn = 0;
    }
    
    public virtual void fadeIn()
    {
        if ((fadedIn != 1f))
        {
            if ((fadedIn < 0.8f))
            {
                fadedIn = (fadedIn + 0.01f);
            }
            else
            {
                fadedIn = 1f;
            }
            UnityEngine.Color tempColor = me.color;
            tempColor.a = fadedIn;
            me.color = tempColor;
        }
    }
    
    public virtual void Update()
    {
        if ((me != null))
        {
            if ((fadedIn != 1f))
            {
                this.fadeIn();
            }
            // Press and release are tested separately in the same frame, and each needs the
            // pointer over the texture at that moment.
            if (UnityEngine.Input.GetButtonDown("Fire1") && me.HitTest(UnityEngine.Input.mousePosition))
            {
                    this.xMouseDown();
            }
            if (UnityEngine.Input.GetButtonUp("Fire1") && me.HitTest(UnityEngine.Input.mousePosition))
            {
                    this.xMouseUp();
            }
        }
    }
}
