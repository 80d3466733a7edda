/*
 * Counts down a free-demo allowance of minutes kept in PlayerPrefs and sends the player to
 * demoLevelName when it runs out or the on-screen button is pressed. The object survives level
 * loads; Start reads the Registered and DemoTimeRemaining keys, then schedules dink every five
 * seconds, which spends one minute per elapsed seconds of real time. Once Registered reads 1, the
 * object deactivates itself.
 */
using UnityEngine;

[System.Serializable]
public class DemoTimer : MonoBehaviour {
    public string demoLevelName;
    public float timeRemaining;
    public float startTime;
    public bool reset;
    public float seconds;
    public Texture theImage;
    public DemoTimer() {
        demoLevelName = "demo";
        seconds = 60;
    }
    public virtual void Start() {
        bool yTRUE = true;
        Object.DontDestroyOnLoad(this.gameObject);
        // Setting reset in the inspector restores an unregistered state with 30 minutes.
        if (reset == yTRUE) {
            reset = false;
            PlayerPrefs.SetInt("Registered", 0);
            PlayerPrefs.SetInt("DemoTimeRemaining", 30);
        }
        int registered = PlayerPrefs.GetInt("Registered", 0);
        if (registered == 0) {
            timeRemaining = PlayerPrefs.GetInt("DemoTimeRemaining", 30);
            if (timeRemaining <= 0)
                Application.LoadLevel(demoLevelName);
            else {
                startTime = Time.realtimeSinceStartup;
                this.InvokeRepeating("dink", 0, 5);
            }
        }
        else if (registered == 1)
            this.gameObject.SetActiveRecursively(false);
    }
    public virtual void MouseUp() {
        print(("click!" + Time.time));
    }
    public virtual void OnGUI() {
        if (GUI.Button(new Rect(0, (Screen.height - 56), 200, 56), theImage)) {
            Application.LoadLevel(demoLevelName);
        }
        GUI.Label(new Rect(15, (Screen.height - 47), 200, 56), "Free Demo Time Remaining:");
        GUI.Label(new Rect(15, (Screen.height - 30), 200, 56), (string.Empty + timeRemaining) + " minutes");
    }
    public virtual void dink() {
        int registered = PlayerPrefs.GetInt("Registered", 0);
        if (registered == 1)
            this.gameObject.SetActiveRecursively(false);
        else {
            // Real time ignores timeScale; with seconds at 60 and checks every 5 s, a minute is
            // charged after roughly 60 to 65 s, and startTime restarts from that check.
            float difference = ((Time.realtimeSinceStartup - startTime) / seconds);
            if (difference > 1) {
                startTime = Time.realtimeSinceStartup;
                if (timeRemaining > 0) {
                    timeRemaining = (timeRemaining - 1);
                    PlayerPrefs.SetInt("DemoTimeRemaining", (int)timeRemaining);
                }
                // The level check stops repeated reloads while already on the demo level.
                if ((timeRemaining <= 0) && (Application.loadedLevelName as string != demoLevelName)) {
                    Application.LoadLevel(demoLevelName);
                }
            }
        }
    }
    public virtual void Main() {
    }
}
