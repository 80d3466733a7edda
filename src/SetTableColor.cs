/*
 * Colours the object named "Floor" when this swatch is clicked, and fades the swatch's own
 * material in from transparent after fadeInDelay seconds. A normal swatch copies its own material
 * colour to the floor and saves it as the "preferredColor" preference in "r,g,b,1.0" form. A reset
 * swatch (isReset) instead picks a colour from the saved "tableCover" name, which SetTableFabric
 * writes, and clears "preferredColor". The fade needs Start's Invoke to call startFadeIn, after
 * which Update calls fadeIn each frame until the alpha reaches 1.
 */
using System;

[Serializable]
public class SetTableColor : UnityEngine.MonoBehaviour
{
    public UnityEngine.Rect originalRect;
    public UnityEngine.Material me;
    /// <summary>
    /// Alpha of the fade; 1 means finished, so no fade runs until startFadeIn drops it to 0.
    /// </summary>
    public float fadedIn;
    public float fadeInDelay;
    /// <summary>
    /// Chooses goDoIt's branch: true restores the colour for the saved cover, false applies this
    /// swatch's colour.
    /// </summary>
    public bool isReset;
    
    public SetTableColor()
    {
        fadedIn = 1f;
    }
    
    public virtual void Start()
    {
        me = this.renderer.material;
        if ((me != null))
        {
            UnityEngine.Color tempColor = me.color;
            // Hides the swatch at once so it stays invisible during the delay before the fade
            // begins.
            tempColor.a = 0;
            me.color = tempColor;
            this.Invoke("startFadeIn", fadeInDelay);
        }
    }
    
    public virtual void Update()
    {
        if ((fadedIn != 1f))
        {
            this.fadeIn();
        }
    }
    
    public virtual void xMouseDown()
    {
        this.goDoIt();
    }
    
    public virtual void goDoIt()
    {
        UnityEngine.GameObject lookForFloor = UnityEngine.GameObject.Find("Floor");
        if ((lookForFloor != null))
        {
            if (isReset)
            {
                // A missing key returns an empty string, which matches no case below, so the floor
                // colour is left as it is.
                string tableCover = UnityEngine.PlayerPrefs.GetString("tableCover");
                UnityEngine.MonoBehaviour.print("tableCover is " + tableCover);
                if ((tableCover == "GreenFelt"))
                {
                    lookForFloor.renderer.material.color = UnityEngine.Color.green;
                }
                else
                {
                    if ((tableCover == "BlueFelt"))
                    {
                        lookForFloor.renderer.material.color = UnityEngine.Color.blue;
                    }
                    else
                    {
                        if ((tableCover == "RedFelt"))
                        {
                            lookForFloor.renderer.material.color = UnityEngine.Color.red;
                        }
                        else
                        {
                            if ((tableCover == "PurpleFelt"))
                            {
                                // Full red plus full blue gives magenta; the teal case below
                                // combines green and blue the same way.
                                lookForFloor.renderer.material.color = new UnityEngine.Color(1f, 0f, 1f);
                            }
                            else
                            {
                                if ((tableCover == "TealFelt"))
                                {
                                    lookForFloor.renderer.material.color = new UnityEngine.Color(0f, 1f, 1f);
                                }
                                else
                                {
                                    if ((tableCover == "GreyFelt"))
                                    {
                                        lookForFloor.renderer.material.color = new UnityEngine.Color(0.4f, 0.4f, 0.5f);
                                    }
                                    else
                                    {
                                        if ((tableCover == "BlackFelt"))
                                        {
                                            lookForFloor.renderer.material.color = new UnityEngine.Color(0.2f, 0.2f, 0.2f);
                                        }
                                        else
                                        {
                                            if ((tableCover == "BlackLeather"))
                                            {
                                                lookForFloor.renderer.material.color = UnityEngine.Color.gray;
                                            }
                                            else
                                            {
                                                if ((tableCover == "Road"))
                                                {
                                                    lookForFloor.renderer.material.color = UnityEngine.Color.gray;
                                                }
                                                else
                                                {
                                                    // Water is the last name tested; covers that
                                                    // SetTableFabric saves as Mesh, Beach or Wood fall
                                                    // through with the floor colour unchanged.
                                                    if ((tableCover == "Water"))
                                                    {
                                                        lookForFloor.renderer.material.color = UnityEngine.Color.gray;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Clearing the saved colour means no swatch colour remains stored after a reset.
                UnityEngine.PlayerPrefs.SetString("preferredColor", "");
            }
            else
            {
                if ((lookForFloor != null))
                {
                    lookForFloor.renderer.material.color = me.color;
                    // Stores the components as floats joined by commas, with alpha always written
                    // as 1.0; pure red gives "1,0,0,1.0".
                    UnityEngine.PlayerPrefs.SetString("preferredColor", me.color.r + "," + me.color.g + "," + me.color.b + ",1.0");
                }
            }
        }
        else
        {
            UnityEngine.MonoBehaviour.print("no floor found!");
        }
    }
    
    /// <summary>
    /// Shrinks r by amountX in width and amountY in height while keeping its centre, moving each
    /// edge in by half; (0,0,100,50) with 10 and 5 becomes (5,2.5,90,45).
    /// </summary>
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
            // Adds 0.01 per frame until the alpha passes 0.8, then snaps to 1, so a fade from 0
            // takes about 80 frames and ends with a jump from roughly 0.8 to full opacity.
            if ((fadedIn < 0.8f))
            {
                fadedIn = (fadedIn + 0.01f);
            }
            else
            {
                fadedIn = 1f;
            }
            // Color is a struct, so the alpha is changed on a copy and written back for the
            // material to take it.
            UnityEngine.Color tempColor = me.color;
            tempColor.a = fadedIn;
            me.color = tempColor;
        }
    }
}
