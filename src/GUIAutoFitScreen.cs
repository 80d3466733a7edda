/*
 * Each frame sets this object's x to half the screen width in pixels, using integer division: 1025
 * wide gives 512.
 */
using UnityEngine;

[System.Serializable]
public class GUIAutoFitScreen : MonoBehaviour {
    public float newX;
    public float realWidth;
    public GUIAutoFitScreen() {
        this.realWidth = 100.0F;
    }
    public virtual void Update() {
        int newX = (Screen.width / 2);
        Vector3 tempPos = this.transform.position;
        tempPos.x = newX;
        this.transform.position = tempPos;
    }
    public virtual void Main() {
    }
}
