/*
 * Moves and turns a camera-like object from input each frame: the Vertical axis raises it and
 * nudges it forward, the Horizontal axis yaws it, and an automatic rise and spin run until the
 * player touches those axes. Height is clamped to minHeight..maxHeight at the end.
 */
using UnityEngine;

[System.Serializable]
public class Elevator : MonoBehaviour {
    public float rotateSpeed;
    public float autoRotate;
    public float dollySpeed;
    public float riseSpeed;
    public float maxHeight;
    public float minHeight;
    public float autoBob;
    public bool letKeyboardOverride;
    private int currentFrame = -1;
    public Elevator() {
        dollySpeed = 0.5F;
        riseSpeed = 0.5F;
        maxHeight = 60;
        autoBob = 1;
    }
    public virtual void Update() {
        // Guards against running twice in one frame.
        if (currentFrame == Time.frameCount)
            return;
        currentFrame = Time.frameCount;
        float currentHeight = this.transform.position.y;
        if (Input.GetAxis("Vertical") != 0) {
            float zSpeed = Input.GetAxis("Vertical");
            // Height changes per frame, not per second: riseSpeed 0.5 at full axis adds 0.5 each
            // frame.
            currentHeight += riseSpeed * zSpeed;
            autoBob = 0;
            this.transform.Translate(0, 0, zSpeed * 0.01F);
        }
        if (letKeyboardOverride) {
            if (Input.GetAxis("Horizontal") != 0) {
                float xSpeed = (riseSpeed * Input.GetAxis("Horizontal"));
                autoBob = 0;
                // With override on, Horizontal both strafes here and yaws below.
                this.transform.Translate(xSpeed, 0, 0);
            }
            if (Input.GetKeyUp(KeyCode.Escape))
                Application.Quit();
        }
        if (autoBob != 0) currentHeight += riseSpeed * autoBob;
        // From height 0 with riseSpeed 0.5, the auto-rise stops on the thirteenth frame, at 6.5.
        if (currentHeight > 6) autoBob = 0;
        float currentRotate = this.transform.eulerAngles.y;
        float horizontalPercent = autoRotate;
        if (Input.GetAxis("Horizontal") != 0) {
            horizontalPercent = Input.GetAxis("Horizontal");
            autoRotate = 0;
        }
        // Yaw is per second: rotateSpeed 90 at full axis turns 90 degrees each second.
        currentRotate += horizontalPercent * rotateSpeed * Time.deltaTime;
        Vector3 tempRot = this.transform.eulerAngles;
        tempRot.y = currentRotate;
        this.transform.eulerAngles = tempRot;
        currentHeight = Mathf.Max(currentHeight, minHeight);
        currentHeight = Mathf.Min(currentHeight, maxHeight);
        Vector3 tempPos = this.transform.position;
        tempPos.y = currentHeight;
        this.transform.position = tempPos;
    }
    public virtual void Main() {
    }
}
