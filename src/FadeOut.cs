/*
 * Fades a GUITexture out over about 100 frames, starting waitHowLong seconds after Start or at
 * once when clicked, then moves the object to (100,100,100). A fadedOut of 0 means idle;
 * startFadeOut or OnMouseDown set it to 1 and Update steps it down.
 */
using UnityEngine;

[System.Serializable]
public class FadeOut : MonoBehaviour {
    public Rect originalRect;
    public GUITexture me;
    public float fadedOut;
    public float waitHowLong;
    public FadeOut() {
        this.waitHowLong = 10;
    }
    public virtual void Start() {
        me = (GUITexture)this.transform.GetComponent("GUITexture");
        this.Invoke("startFadeOut", this.waitHowLong);
    }
    public virtual void OnMouseDown() {
        if (fadedOut == 0) {
            fadedOut = 1.0F;
            // Cancels the pending startFadeOut so the timer cannot restart the fade after it
            // finishes.
            this.CancelInvoke();
        }
    }
    public virtual Rect InsetRect(Rect r, float amountX, float amountY) {
        r.x += (amountX / 2);
        r.y += (amountY / 2);
        r.width -= amountX;
        r.height -= amountY;
        return r;
    }
    public virtual void fadeOut() {
        if (fadedOut > 0.01F) {
            fadedOut -= 0.01F;
        }
        else {
            fadedOut = 0;
            this.transform.position = new Vector3(100, 100, 100);
        }
        Color tempColor = me.color;
        tempColor.a = fadedOut;
        me.color = tempColor;
    }
    public virtual void startFadeOut() {
        if (fadedOut == 0)
            fadedOut = 1.0F;
    }
    public virtual void Update() {
        if (fadedOut != 0)
            fadeOut();
    }
    public virtual void Main() {
    }
}
