/*
 * Shows the saved "Bank" amount, 0 if unset, as a dollar figure with thousands commas in this
 * object's GUIText at start, and passes the same amount to GameCenterBinding.reportScore.
 */
using System;

[Serializable]
public class ShowBankAmountInMyHead : UnityEngine.MonoBehaviour
{
    public virtual void Start()
    {
        int getYourBankAmount = UnityEngine.PlayerPrefs.GetInt("Bank", 0);
        UnityEngine.GUIText me = (UnityEngine.GUIText)this.gameObject.GetComponent("GUIText");
        me.text = "$" + this.dollars(getYourBankAmount.ToString());
        GameCenterBinding.reportScore(getYourBankAmount, "YOUR_LEADERBOARD_ID");
    }
    
    /// <summary>
    /// Walks input from its last character to its first, prepending each one and a comma before
    /// every fourth, so "1234567" becomes "1,234,567"; an empty string returns empty.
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
