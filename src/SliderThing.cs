/*
 * A bet-size slider whose thumb position, from 0 to 1 as percentage, maps to a dollar amount that
 * is rounded and shown in sliderAmount. reset and resetOpen read the saved "Bank" and set three
 * anchors, minBet, doubleBet and allInBalance, from the current bet and the bank; dragging,
 * increase, decrease and maxOut change percentage, and setLocationAndCalculateBasedOnPercentage
 * turns it into both the amount and the thumb's local x. That method only recalculates when
 * percentage differs from oldPercentage, so callers set oldPercentage to a different value to
 * force a refresh.
 */
using System;

[Serializable]
public class SliderThing : UnityEngine.MonoBehaviour
{
    public UnityEngine.Rect originalRect;
    public UnityEngine.GUITexture me;
    public float fadedIn;
    public float fadeInDelay;
    public string tableName;
    public string tableCover;
    public int tableBanks;
    public string tableSong;
    public int smallBet;
    public int bigBet;
    public int bonus;
    public bool dragging;
    public UnityEngine.GameObject thumb;
    public int StartingBalance;
    public int EndingBalance;
    public float xOffset;
    public UnityEngine.TextMesh sliderAmount;
    public float allInBalance;
    public int currentBet;
    public int minBet;
    public int doubleBet;
    public int rightMostLocation;
    public int leftMostLocation;
    public float screenOffsetLeft;
    public float screenOffsetRight;
    public int distanceBetween;
    public float yOffset;
    public float percentage;
    public float oldPercentage;
    public UnityEngine.TextMesh minT;
    public UnityEngine.TextMesh maxT;
    
    public SliderThing()
    {
        fadedIn = 1f;
        tableName = "";
        tableCover = "";
        tableSong = "";
        smallBet = 5;
        bigBet = 10;
        bonus = 5000;
        StartingBalance = 500;
        EndingBalance = 500;
        rightMostLocation = 300;
        leftMostLocation = 625;
        // 300 minus 625 gives -325 here and in Start; xMouseDrag replaces it with a screen-based
        // width before using it.
        distanceBetween = (this.rightMostLocation - this.leftMostLocation);
        oldPercentage = 0.5f;
    }
    
    public virtual void Start()
    {
        distanceBetween = (this.rightMostLocation - this.leftMostLocation);
    }
    
    public virtual void reset(int cBet)
    {
        if ((thumb != null))
        {
            UnityEngine.MonoBehaviour.print("did reset");
            currentBet = cBet;
            // The int bank becomes a float so it can be mixed into the fractional slider math.
            allInBalance = UnityEngine.PlayerPrefs.GetInt("Bank", 0);
            dragging = false;
            this.setMinBet();
            this.setDoubleBet();
            this.setMaxBet();
            percentage = 0.0f;
            sliderAmount.text = "$" + minBet;
            // Percentage 0 with oldPercentage 1 guarantees the calculation below runs and shows
            // the minimum amount.
            oldPercentage = 1.0f;
            this.setLocationAndCalculateBasedOnPercentage(0.0f);
        }
    }
    
    public virtual void resetOpen(int cBet)
    {
        if ((thumb != null))
        {
            UnityEngine.MonoBehaviour.print("did reset open");
            currentBet = cBet;
            allInBalance = UnityEngine.PlayerPrefs.GetInt("Bank", 0);
            dragging = false;
            UnityEngine.Vector3 thumbPosition = thumb.transform.position;
            // resetOpen also places the thumb's world x at rightMostLocation before the
            // percentage-based local position is applied.
            thumbPosition.x = this.rightMostLocation;
            thumb.transform.position = thumbPosition;
            this.setMinOpenBet();
            this.setDoubleOpenBet();
            this.setMaxBet();
            percentage = 0.0f;
            oldPercentage = 1.0f;
            sliderAmount.text = "$" + minBet;
            this.setLocationAndCalculateBasedOnPercentage(0.0f);
        }
    }
    
    public virtual void setMinOpenBet()
    {
        int yourCurrentBankAmount = UnityEngine.PlayerPrefs.GetInt("Bank", 0);
        // Opening uses the current bet itself as the minimum: a bet of 50 with a bank of 1,000
        // gives 50, capped by the bank.
        this.minBet = UnityEngine.Mathf.Min(yourCurrentBankAmount, currentBet);
        minT.text = "$" + minBet;
    }
    
    public virtual void setMinBet()
    {
        int yourCurrentBankAmount = UnityEngine.PlayerPrefs.GetInt("Bank", 0);
        // uses two times to double!
        this.minBet = UnityEngine.Mathf.Min(yourCurrentBankAmount, (currentBet * 2));
        minT.text = "$" + minBet;
    }
    
    public virtual void setDoubleOpenBet()
    {
        int yourCurrentBankAmount = UnityEngine.PlayerPrefs.GetInt("Bank", 0);
        // uses two times to double!
        this.doubleBet = UnityEngine.Mathf.Min(yourCurrentBankAmount, (currentBet * 2));
        maxT.text = "$" + doubleBet;
    }
    
    public virtual void setDoubleBet()
    {
        int yourCurrentBankAmount = UnityEngine.PlayerPrefs.GetInt("Bank", 0);
        // Regular betting spans twice to four times the bet: a bet of 50 gives 100 to 200, each
        // capped at the bank.
        this.doubleBet = UnityEngine.Mathf.Min(yourCurrentBankAmount, (currentBet * 4));
        maxT.text = "$" + doubleBet;
    }
    
    public virtual void setMaxBet()
    {
        this.allInBalance = UnityEngine.PlayerPrefs.GetInt("Bank", 0);
    }
    
    public virtual void xMouseDown()
    {
        // Refreshes the all-in anchor from the bank and records the thumb's x distance from the
        // pointer.
        allInBalance = UnityEngine.PlayerPrefs.GetInt("Bank", 0);
        dragging = true;
        if ((thumb != null))
        {
            xOffset = (thumb.transform.position.x - UnityEngine.Input.mousePosition.x);
            UnityEngine.MonoBehaviour.print("xOffset is " + xOffset + " and " + UnityEngine.Time.time);
        }
    }
    
    public virtual void maxOut()
    {
        percentage = 1.0f;
        oldPercentage = 0.0f;
        setLocationAndCalculateBasedOnPercentage(UnityEngine.Input.mousePosition.x);
    }
    
    public virtual void increase()
    {
        percentage = (percentage + 0.05f);
        if ((percentage > 1))
        {
            percentage = 1.0f;
        }
        // Setting oldPercentage to 0 forces a refresh, since after this step percentage is at
        // least 0.05.
        oldPercentage = 0.0f;
        setLocationAndCalculateBasedOnPercentage(UnityEngine.Input.mousePosition.x);
    }
    
    public virtual void decrease()
    {
        percentage = (percentage - 0.05f);
        if ((percentage < 0))
        {
            percentage = 0.0f;
        }
        // After a decrease percentage is at most 0.95, so an oldPercentage of 1 always forces a
        // refresh.
        oldPercentage = 1.0f;
        setLocationAndCalculateBasedOnPercentage(0.0f);
    }
    
    public virtual void setLocationAndCalculateBasedOnPercentage(float buttonDownWhere)
    {
        // buttonDownWhere only seeds thumbX; whenever the body below runs, thumbX is recomputed
        // from percentage, and otherwise it is not used.
        float thumbX = buttonDownWhere;
        if ((percentage != oldPercentage))
        {
            oldPercentage = percentage;
            float getDollarAmount = 0;
            float decimalZeros = 0;
            float bracketFraction = 0;
            // The lower 60% of travel covers minBet to doubleBet, with 0.5 to 0.6 held at
            // doubleBet; minBet 100, doubleBet 200 and percentage 0.2 give a fraction of 0.4 and
            // 140.
            if ((percentage < 0.6f))
            {
                bracketFraction = UnityEngine.Mathf.Min(0.5f, percentage);
                bracketFraction = (bracketFraction * 2);
                getDollarAmount = UnityEngine.Mathf.Floor((minBet + ((doubleBet - minBet) * bracketFraction)));
                decimalZeros = this.decimalZeros(getDollarAmount);
            }
            else
            {
                // percentage >= .6
                bracketFraction = ((UnityEngine.Mathf.Min(1f, percentage) - 0.6f) / 0.4f);
                // The upper 40% covers doubleBet to the bank: with doubleBet 200, bank 5,000 and
                // percentage 0.8 the fraction is 0.5 and the amount 2,600.
                getDollarAmount = UnityEngine.Mathf.Floor((doubleBet + ((allInBalance - doubleBet) * bracketFraction)));
                decimalZeros = this.decimalZeros(getDollarAmount);
                // From 0.99 of the upper range the amount is the whole bank, so all-in is
                // reachable despite rounding.
                if ((bracketFraction >= 0.99f))
                {
                    getDollarAmount = allInBalance;
                    // Using the bank itself as the rounding unit makes the rounding below return
                    // the bank unchanged; a bank of zero uses 1, so zero is not divided by zero.
                    decimalZeros = UnityEngine.Mathf.Max(1f, allInBalance);
                }
            }
            // Rounds to the leading digit's place value, e.g. 2,750 over 1000 gives 3,000, but never
            // above the bank.
            float finalRoundVersion = UnityEngine.Mathf.Min(allInBalance, (UnityEngine.Mathf.Round((getDollarAmount / decimalZeros)) * decimalZeros));
            // Continuing the examples, 140 over 100 rounds to 100, and 2,600 over 1000 rounds to
            // 3,000.
            sliderAmount.text = "$" + finalRoundVersion;
            // Maps percentage 0 to local x 2.5 and 1 to -2.5, so the thumb moves toward negative x
            // as the bet grows.
            thumbX = (-((percentage * 5) - 2.5f));
            UnityEngine.MonoBehaviour.print("percentage is " + percentage + " and lefties is " + thumbX);
            UnityEngine.Vector3 tempVector = thumb.transform.localPosition;
            tempVector.x = thumbX;
            thumb.transform.localPosition = tempVector;
        }
    }
    
    public virtual void xMouseDrag()
    {
        if ((thumb != null))
        {
            // The track is 43% of the screen height wide and centred on the screen; at 1024 by 768
            // it is 330 pixels starting at x 347, so mouse x 512 gives 0.5.
            distanceBetween = (int)(UnityEngine.Screen.height * 0.43f);
            int midLocation = ((UnityEngine.Screen.width / 2) - (distanceBetween / 2));
            float mouseIntoTrack = (UnityEngine.Input.mousePosition.x - midLocation);
            float trackFraction = (mouseIntoTrack / distanceBetween);
            percentage = UnityEngine.Mathf.Max(0f, UnityEngine.Mathf.Min(1f, trackFraction));
            this.setLocationAndCalculateBasedOnPercentage(percentage);
        }
    }
    
    public virtual float decimalPlaces(float amount)
    {
        // Counts digits of the integer part: 999 gives 3 and 1000 gives 4, anything below 10
        // (including zero and negatives) gives 1, and from 10,000,000 up it stays 8.
        return (amount >= 10) ? (amount >= 100) ? (amount >= 1000) ? (amount >= 10000) ? (amount >= 100000) ? (amount >= 1000000) ? (amount >= 10000000) ? 8 : 7 : 6 : 5 : 4 : 3 : 2 : 1;
    }
    
    /// <summary>
    /// Amounts below 10, including zero, give 1, so dividing by the result is never a division by
    /// zero; from 10,000,000 up it stays 10,000,000.
    /// </summary>
    public virtual float decimalZeros(float amount)
    {
        // The leading digit's place value: 10 to 99 gives 10, 100 to 999 gives 100.
        return (amount >= 10) ? (amount >= 100) ? (amount >= 1000) ? (amount >= 10000) ? (amount >= 100000) ? (amount >= 1000000) ? (amount >= 10000000) ? 10000000 : 1000000 : 100000 : 10000 : 1000 : 100 : 10 : 1;
    }
    
    public virtual void xMouseUp()
    {
        // Release and leaving the slider both end a drag the same way, by clearing dragging.
        dragging = false;
    }
    
    public virtual void xMouseLeave()
    {
        dragging = false;
    }
    
    public virtual UnityEngine.Rect InsetRect(UnityEngine.Rect r, float amountX, float amountY)
    {
        r.x = (r.x + (amountX / 2.0f));
        r.y = (r.y + (amountY / 2.0f));
        r.width = (r.width - amountX);
        r.height = (r.height - amountY);
        return r;
    }
}
