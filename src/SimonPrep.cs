/*
 * A table-select button that, once the player's "Bank" is at least 50,000, writes a full table
 * setup and a two-player game in progress to PlayerPrefs and loads the scene myLevelName. Start
 * fades the button in after fadeInDelay and, when the bank is below 50,000 and
 * notEnoughMoneyMaterial is set, swaps in that material. Update turns Fire1 presses and releases
 * over the texture into xMouseDown and xMouseUp, and a qualifying release schedules goDoIt one
 * second later. OnGUI separately shows a text field for the name label while usingNameKeyboard is
 * set.
 */
using System;

[Serializable]
public class SimonPrep : UnityEngine.MonoBehaviour
{
    public string myLevelName;
    public UnityEngine.Rect originalRect;
    public UnityEngine.GUITexture me;
    public float fadedIn;
    public float fadeInDelay;
    public UnityEngine.GameObject it;
    public string tableName;
    public string tableCover;
    public int tableBanks;
    public string tableSong;
    public int smallBet;
    public int bigBet;
    public int bonus;
    public int StartingBalance;
    public int EndingBalance;
    public bool usingNameKeyboard;
    public UnityEngine.TextMesh theNameLabel;
    public UnityEngine.Material notEnoughMoneyMaterial;
    /// <summary>
    /// Starting stacks for the Simon and Player seats; goDoIt also uses inProgressPlayer to top up
    /// a low bank.
    /// </summary>
    public int inProgressSimon;
    public int inProgressPlayer;
    
    public SimonPrep()
    {
        myLevelName = "DeerScene";
        fadedIn = 1f;
        tableName = "";
        tableCover = "";
        tableSong = "";
        smallBet = 5;
        bigBet = 10;
        bonus = 5000;
        StartingBalance = 500;
        EndingBalance = 500;
        inProgressSimon = 50000;
        inProgressPlayer = 50000;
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
        // Checked once at start only, so the material does not change back if the bank later
        // reaches 50,000.
        if (((notEnoughMoneyMaterial != null) && (UnityEngine.PlayerPrefs.GetInt("Bank", 0) < 50000)))
        {
            this.renderer.material = notEnoughMoneyMaterial;
        }
    }
    
    public virtual void xMouseDown()
    {
        if ((it != null))
        {
        }
    }
    
    public virtual void xMouseUp()
    {
        // The threshold is read at release, not at press; below 50,000 the click does nothing.
        if ((UnityEngine.PlayerPrefs.GetInt("Bank", 0) >= 50000))
        {
            this.Invoke("goDoIt", 1);
        }
    }
    
    public virtual void goDoIt()
    {
        // sets information for table...
        UnityEngine.PlayerPrefs.SetString("tableName", tableName);
        UnityEngine.PlayerPrefs.SetString("tableCover", tableCover);
        UnityEngine.PlayerPrefs.SetInt("tableBanks", tableBanks);
        UnityEngine.PlayerPrefs.SetString("tableSong", tableSong);
        UnityEngine.PlayerPrefs.SetInt("smallBet", smallBet);
        UnityEngine.PlayerPrefs.SetInt("bigBet", bigBet);
        UnityEngine.PlayerPrefs.SetInt("bonus", bonus);
        // most important is for scenes to know that a game was in progress...
        UnityEngine.PlayerPrefs.SetInt("gameInProgress", 1);
        // sets seats...
        UnityEngine.PlayerPrefs.SetString("inProgressSeat0name", "Player");
        UnityEngine.PlayerPrefs.SetInt("inProgressSeat0bank", inProgressPlayer);
        UnityEngine.PlayerPrefs.SetString("inProgressSeat1name", "Simon");
        UnityEngine.PlayerPrefs.SetInt("inProgressSeat1bank", inProgressSimon);
        // Seats 2 to 5 are written as empty, named "--" with a bank of 0, so names left from an
        // earlier game are overwritten.
        UnityEngine.PlayerPrefs.SetString("inProgressSeat2name", "--");
        UnityEngine.PlayerPrefs.SetInt("inProgressSeat2bank", 0);
        UnityEngine.PlayerPrefs.SetString("inProgressSeat3name", "--");
        UnityEngine.PlayerPrefs.SetInt("inProgressSeat3bank", 0);
        UnityEngine.PlayerPrefs.SetString("inProgressSeat4name", "--");
        UnityEngine.PlayerPrefs.SetInt("inProgressSeat4bank", 0);
        UnityEngine.PlayerPrefs.SetString("inProgressSeat5name", "--");
        UnityEngine.PlayerPrefs.SetInt("inProgressSeat5bank", 0);
        // With the defaults a bank under 25,000 (half of 50,000) is raised to 50,000; this runs
        // before the balance check below, which reads the possibly raised value, and an unset bank
        // counts as 500 here.
        if ((UnityEngine.PlayerPrefs.GetInt("Bank", 500) < (inProgressPlayer / 2)))
        {
            UnityEngine.PlayerPrefs.SetInt("Bank", inProgressPlayer);
        }
        // With both balances at their default of 500 this block is skipped; when they differ both
        // are saved and a bank under 1,000 is set to EndingBalance.
        if ((StartingBalance != EndingBalance))
        {
            UnityEngine.PlayerPrefs.SetInt("startingBalance", StartingBalance);
            UnityEngine.PlayerPrefs.SetInt("endingBalance", EndingBalance);
            if ((UnityEngine.PlayerPrefs.GetInt("Bank", 500) < 1000))
            {
                UnityEngine.PlayerPrefs.SetInt("Bank", EndingBalance);
            }
        }
        // The level load comes last so every preference above is written before the scene changes.
        UnityEngine.Application.LoadLevel(myLevelName);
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
                // Same 0.01-per-frame ramp as SetTableColor, snapping to 1 once past 0.8.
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
    
    public virtual void OnGUI()
    {
        // While the name keyboard is open, what is typed edits the name label.
        if (usingNameKeyboard)
        {
            // The field is 200 pixels wide, centred horizontally 20 pixels from the top, and its
            // returned text replaces the label on each GUI pass.
            theNameLabel.text = UnityEngine.GUI.TextField(new UnityEngine.Rect(((UnityEngine.Screen.width / 2) - 100), 20, 200, 30), theNameLabel.text);
        }
    }
    
    public virtual void OpenKeyboard(string playername)
    {
        // Only sets the flag that makes OnGUI show the name field.
        usingNameKeyboard = true;
    }
}
