/*
 * Turns an object 180 degrees about its local z axis and back, relative to the rotation recorded
 * in Start. flipForward or flipBack sets a start time and direction, then Flippit runs every 0.3
 * s, setting the rotation by spherical interpolation until the turn completes.
 */
using UnityEngine;

[System.Serializable]
public class Flipper : MonoBehaviour {
    public float myWidth;
    public Vector3 locationMod;
    public Vector3 startLoc;
    public float startTime;
    public Quaternion startRotation;
    public float animationSpeed;
    public int flipDirection;
    public Flipper() {
        myWidth = 1;
        animationSpeed = 1.0F;
    }
    public virtual void Start() {
        locationMod = (this.transform.position + (this.transform.right * myWidth));
        startLoc = this.transform.position;
        startRotation = this.transform.rotation;
    }
    public virtual void flipForward() {
        // Speeds below 1 delay the start: animationSpeed 0.5 called at time 10 gives startTime
        // 10.5 and a finished turn at 12.5.
        startTime = (Time.time + Mathf.Clamp((1.0F - animationSpeed), 0, 1.0F));
        flipDirection = 1;
        // Because Flippit runs every 0.3 s rather than every frame, the turn advances in visible
        // steps.
        this.InvokeRepeating("Flippit", 0, 0.3F);
    }
    public virtual void flipBack() {
        startTime = (Time.time + Mathf.Clamp((1.0F - animationSpeed), 0, 1.0F));
        flipDirection = -1;
        this.InvokeRepeating("Flippit", 0, 0.3F);
    }
    public virtual void Flippit() {
        if (flipDirection != 0) {
            float beginningValue = 0;
            float endingValue = 1;
            if (flipDirection == 1)
                this.transform.rotation = Quaternion.Slerp(startRotation, (startRotation * Quaternion.Euler(0, 0, 180)), Mathf.Clamp((animationSpeed * (Time.time - startTime)), beginningValue, endingValue));
            else
                this.transform.rotation = Quaternion.Slerp((startRotation * Quaternion.Euler(0, 0, 180)), startRotation, Mathf.Clamp((animationSpeed * (Time.time - startTime)), beginningValue, endingValue));
            // This stops once the turn is complete, 1 / animationSpeed seconds after startTime.
            if (animationSpeed * (Time.time - startTime) > 1.0F) {
                flipDirection = 0;
                // CancelInvoke with no name stops every Invoke on this behaviour, not just
                // Flippit.
                this.CancelInvoke();
            }
        }
    }
    /// <summary>
    /// Clamps the projection of vPoint onto segment vA-vB: for vA (0,0,0), vB (10,0,0) and vPoint
    /// (3,5,0), t is 3 and the result (3,0,0); t below 0 or past the length returns an endpoint.
    /// </summary>
    public virtual Vector3 ClosestPointOnLine(Vector3 vA, Vector3 vB, Vector3 vPoint) {
        Vector3 vVector1 = (vPoint - vA);
        Vector3 vVector2 = (vB - vA).normalized;
        float d = Vector3.Distance(vA, vB);
        float t = Vector3.Dot(vVector2, vVector1);
        Vector3 vVector3;
        Vector3 vVector4;
        if (t <= 0)
            return vA;
        else {
            if (t >= d)
                return vB;
            else {
                vVector3 = (vVector2 * t);
                vVector4 = (vA + vVector3);
                return vVector4;
            }
        }
    }
    public virtual void Main() {
    }
}
