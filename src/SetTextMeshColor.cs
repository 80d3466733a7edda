/*
 * Tints this object's renderer material with theColor, red unless changed, once when the object
 * starts.
 */
using System;

[Serializable]
public class SetTextMeshColor : UnityEngine.MonoBehaviour
{
    public UnityEngine.Color theColor;
    
    public SetTextMeshColor()
    {
        theColor = UnityEngine.Color.red;
    }
    
    public virtual void Start()
    {
        this.renderer.material.color = theColor;
    }
}
