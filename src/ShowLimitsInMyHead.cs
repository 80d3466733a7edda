/*
 * Writes the saved table name into this object's TextMesh at start, followed on a new line by
 * either the betting limits or the table bonus. With isLimits true the limits are the saved
 * "smallBet" (500 if unset) and twice it, giving "$500 / $1,000" by default; otherwise the saved
 * "bonus" (0 if unset) is shown.
 */
using System;

[Serializable]
public class ShowLimitsInMyHead : UnityEngine.MonoBehaviour
{
    public bool isLimits;
    
    public ShowLimitsInMyHead()
    {
        isLimits = true;
    }
    
    public virtual void Start()
    {
        string tName = UnityEngine.PlayerPrefs.GetString("tableName", "");
        if (isLimits)
        {
            int smB = UnityEngine.PlayerPrefs.GetInt("smallBet", 500);
            UnityEngine.TextMesh me = (UnityEngine.TextMesh)this.gameObject.GetComponent("TextMesh");
            me.text = tName + "\n$" + this.dollars(smB.ToString()) + " / $" + this.dollars((smB * 2).ToString());
        }
        else
        {
            UnityEngine.TextMesh me = (UnityEngine.TextMesh)this.gameObject.GetComponent("TextMesh");
            int bon = UnityEngine.PlayerPrefs.GetInt("bonus", 0);
            me.text = tName + "\n Bonus: $" + this.dollars(bon.ToString());
        }
    }
    
    /// <summary>
    /// Same right-to-left comma grouping as ShowBankAmountInMyHead: "25000" becomes "25,000".
    /// </summary>
    public virtual string dollars(string input)
    {
        string parsedString = "";
        int sinceLastComma = 0;
        int index = 0;
        for (
         ; (index < input.Length); index++)
        {
            if ((sinceLastComma == 3))
            {
                sinceLastComma = 0;
                parsedString = "," + parsedString;
            }
            sinceLastComma++;
            parsedString = input.Substring((input.Length - 1 - index), 1) + parsedString;
        }
        return parsedString;
    }
}
