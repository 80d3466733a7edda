/*
 * Acts as a clickable on-screen texture that fades in after a delay, shrinks while pressed and, on
 * release over it, saves the label's text as the player name. Start may jump straight to
 * myLevelName when a name was set before; otherwise an Invoke of startFadeIn lets Update drive
 * fadeIn. goDoIt writes the name and a DidSetName flag to PlayerPrefs, deactivates it, and may
 * load myLevelName.
 */
using UnityEngine;

[System.Serializable]
public class CustomizeEnd : MonoBehaviour {
    public Rect originalRect;
    public GUITexture me;
    public GameObject it;
    public float fadedIn;
    public float fadeInDelay;
    public TextMesh theNameLabel;
    public bool setEverything;
    public string myLevelName;
    public bool continueToMainMenu;
    public CustomizeEnd() {
        // Starting at 1 means Update does no fading until startFadeIn sets this to 0.
        this.fadedIn = 1.0F;
        this.setEverything = true;
    }
    public virtual void Start() {
        if (continueToMainMenu) {
            int didSetName = PlayerPrefs.GetInt("DidSetName", 0);
            if (didSetName == 1) {
                Application.LoadLevel(myLevelName);
            }
        }
        me = (GUITexture)this.transform.GetComponent("GUITexture");
        if (me) {
            originalRect = me.pixelInset;
            Color tempColor = me.color;
            tempColor.a = 0;
            me.color = tempColor;
            this.Invoke("startFadeIn", this.fadeInDelay);
        }
    }
    public virtual void xMouseDown() {
        // Shrinks the inset by 10% on each axis around its centre: a 200-wide inset gives amountX
        // 20, so x moves 10 right and width becomes 180.
        if (me)
            me.pixelInset = this.InsetRect(originalRect, (me.pixelInset.width - me.pixelInset.width * 0.9F), (me.pixelInset.height - me.pixelInset.height * 0.9F));
    }
    public virtual void xMouseUp() {
        if (me)
            me.pixelInset = originalRect;
        this.goDoIt();
    }
    public virtual void goDoIt() {
        string sName = theNameLabel.text;
        PlayerPrefs.SetString("PlayerName", sName);
        // An empty name clears the flag, so Start will not skip ahead next time.
        if (sName == string.Empty)
            PlayerPrefs.DeleteKey("DidSetName");
        else
            PlayerPrefs.SetInt("DidSetName", 1);
        if (setEverything) theNameLabel.text = sName;
        it.SetActiveRecursively(false);
        if (continueToMainMenu) {
            Application.LoadLevel(myLevelName);
        }
    }
    public virtual Rect InsetRect(Rect r, float amountX, float amountY) {
        r.x += (amountX / 2);
        r.y += (amountY / 2);
        r.width -= amountX;
        r.height -= amountY;
        return r;
    }
    public virtual void startFadeIn() {
        fadedIn = 0;
    }
    public virtual void fadeIn() {
        if (fadedIn != 1.0F) {
            // Adds 0.01 per frame, then snaps to exactly 1 once past 0.8, which ends the fade
            // because Update only calls this while fadedIn differs from 1.
            if (fadedIn >= 0.8F)
                fadedIn = 1.0F;
            else
                fadedIn += 0.01F;
            Color tempColor = me.color;
            tempColor.a = fadedIn;
            me.color = tempColor;
        }
    }
    public virtual void Update() {
        if (me) {
            if (fadedIn != 1.0F)
                fadeIn();
            if (Input.GetButtonDown("Fire1") && me.HitTest(Input.mousePosition)) {
                this.xMouseDown();
            }
            if (Input.GetButtonUp("Fire1") && me.HitTest(Input.mousePosition)) {
                this.xMouseUp();
            }
        }
    }
    public virtual void Main() {
    }
}
