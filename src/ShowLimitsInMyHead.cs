using System;
using Boo.Lang.Runtime;
using UnityScript.Lang;

/// <summary>
/// Shows the table name with either its bet limits or its bonus, read from values SimonPrep saves
/// before loading the scene.
/// </summary>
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
            // Without a saved smallBet the limits show 500 and 1000.
            int smB = UnityEngine.PlayerPrefs.GetInt("smallBet", 500);
            UnityEngine.TextMesh me = (UnityEngine.TextMesh)this.gameObject.GetComponent("TextMesh");
            // The big limit is always shown as twice the small bet, not the stored bigBet.
            me.text = (RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(RuntimeServices.op_Addition(tName, "\n$"), this.dollars((RuntimeServices.op_Addition("", smB) as string))), " / $"), this.dollars((RuntimeServices.op_Addition("", (smB * 2)) as string))) as string);
        }
        else
        {
            UnityEngine.TextMesh me = (UnityEngine.TextMesh)this.gameObject.GetComponent("TextMesh");
            int bon = UnityEngine.PlayerPrefs.GetInt("bonus", 0);
            me.text = (RuntimeServices.op_Addition(RuntimeServices.op_Addition(tName, "\n Bonus: $"), this.dollars((RuntimeServices.op_Addition("", bon) as string))) as string);
        }
    }
    
    /// <summary>
    /// Same right-to-left grouping as the bank display, so 50000 becomes "50,000".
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
                parsedString = (RuntimeServices.op_Addition(",", parsedString) as string);
            }
            sinceLastComma++;
            parsedString = (RuntimeServices.op_Addition(input.Substring((input.Length - 1 - index), 1), parsedString) as string);
        }
        return parsedString;
    }
}
