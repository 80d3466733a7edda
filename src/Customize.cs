/*
 * Start shows the stored PlayerName on the label, or standInString when none or an empty one is
 * saved, and turns off background running.
 */
using UnityEngine;

[System.Serializable]
public class Customize : MonoBehaviour {
    public string standInString;
    public TextMesh theNameLabel;
    public Customize() {
        standInString = "Player";
    }
    public virtual void Start() {
        Application.runInBackground = false;
        string name = PlayerPrefs.GetString("PlayerName", string.Empty);
        if (name.Length > 0)
            theNameLabel.text = name;
        else
            theNameLabel.text = standInString;
    }
    public virtual void Main() {
    }
}
