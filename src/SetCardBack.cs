/*
 * Lets a GUITexture act as a card-back picker: releasing the mouse over it stores cardTextureName
 * under the "preferredCardback" preference and reskins the scene's cards.
 * changeCardsBasedOnPlayerPrefs reads that preference back, loads the texture from Resources and
 * puts it on every object tagged "Card" whose name is exactly "CardBack".
 */
using System;

[Serializable]
public class SetCardBack : UnityEngine.MonoBehaviour
{
    public string cardTextureName;
    public UnityEngine.GUITexture me;
    public UnityEngine.Texture myTexture;
    
    public SetCardBack()
    {
        cardTextureName = "91";
    }
    
    public virtual void Start()
    {
        me = (UnityEngine.GUITexture)this.transform.GetComponent("GUITexture");
        myTexture = (UnityEngine.Texture)UnityEngine.Resources.Load(cardTextureName);
    }
    
    public virtual void xMouseUp()
    {
        UnityEngine.PlayerPrefs.SetString("preferredCardback", cardTextureName);
        changeCardsBasedOnPlayerPrefs();
    }
    
    public virtual void changeCardsBasedOnPlayerPrefs()
    {
        string mode = UnityEngine.PlayerPrefs.GetString("preferredCardback", "");
        // An empty or absent preference leaves every card untouched.
        if ((mode != ""))
        {
            myTexture = (UnityEngine.Texture)UnityEngine.Resources.Load(mode);
            UnityEngine.GameObject[] getCards = UnityEngine.GameObject.FindGameObjectsWithTag("Card");
            int index = 0;
            for (
             ; (index < getCards.Length); index++)
            {
                // Cards tagged "Card" with any other object name keep their texture.
                if ((getCards[index].name == "CardBack"))
                {
                    getCards[index].renderer.material.mainTexture = myTexture;
                }
            }
        }
    }
    public virtual void Update()
    {
        // Only a release of Fire1 whose position hits the texture counts; a press alone does
        // nothing.
        if (((this.me != null) && UnityEngine.Input.GetButtonUp("Fire1") && this.me.HitTest(UnityEngine.Input.mousePosition)))
        {
            this.xMouseUp();
        }
    }
}
