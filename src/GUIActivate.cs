/*
 * Toggles targetThing and all its children between active and inactive each time xMouseDown is
 * called.
 */
using UnityEngine;

[System.Serializable]
public class GUIActivate : MonoBehaviour {
    public GameObject targetThing;
    public GUIActivate() {
    }
    public virtual void toggleActivation() {
        targetThing.SetActiveRecursively(!targetThing.active);
    }
    public virtual void xMouseDown() {
        toggleActivation();
    }
    public virtual void Main() {
    }
}
