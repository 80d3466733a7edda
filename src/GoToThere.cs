/*
 * Walks the object around the myTarget array in a loop. Each frame it turns toward the current
 * target and moves forward by speed until it is within switchDistance, then moves on to the next
 * target and wraps to 0 after the last. With randomize set, the target also advances every 30
 * seconds whatever the distance. While walking is false, Update waits until Time.time passes
 * newTime before it moves again.
 */
using UnityEngine;
using System;


// this makes the object wander from target to target in a loop
 [Serializable]
public class GoToThere : MonoBehaviour
{
	public float speed;
	public GameObject[] myTarget;
	public int currentTarget;
	public GameObject target;
	public float switchDistance = 10;
	public float newTime;
	public float jumpTime = 60;
	public float upOrDown = -.5f;
	public float hangTime = 60;
	public float actualDistanceToTarget;
	public int hitPoints = 10;
	public Component astronaut;
	private ParticleEmitter blood;
	public bool walking = true;
	public string searchTag = "Infected";
	public float radarDistance = 200;
	public Vector3 baseLocation;
	public bool randomize;
	public float newRandomTime;
	
    // Use this for initialization
    public virtual void  Start (){
		baseLocation = transform.position;
    }
    
	
    
	// Update is called once per frame
	public virtual void  Update (){
		if (!walking)
		{
			if (newTime > Time.time)
				return;
			else
				walking = true;
		}
		
		// With an empty array the wrap below sets currentTarget back to 0 and the length check
		// skips all movement.
		if (randomize)
			if (!(newRandomTime >= Time.time))
		{
			currentTarget++;
			if (currentTarget > myTarget.Length - 1)
				currentTarget = 0;
			newRandomTime = Time.time + 30;
		}
		if (myTarget.Length > 0)
			if (((myTarget[currentTarget])))
		{
			actualDistanceToTarget = distanceTo(myTarget[currentTarget]);
			if (!(actualDistanceToTarget <= switchDistance))
			{
				lookAt(myTarget[currentTarget], 0);
				transform.Translate(Vector3.forward * speed);
				// When newTime expires with upOrDown negative, upOrDown becomes 1 for hangTime
				// seconds, otherwise -10 for jumpTime seconds; between expiries it falls by .02
				// per frame.
				if (newTime < Time.time)
				{
					if (upOrDown < 0)
					{
						newTime = Time.time + hangTime;
						upOrDown = 1;
					}
					else
					{
						newTime = Time.time + jumpTime;
						upOrDown = -10;
					}
				}
				else
					upOrDown -= .02f;
			}
			else
			{
				currentTarget++;
				if (currentTarget > myTarget.Length - 1)
					currentTarget = 0;
				
			}
		}
		}
	
    public virtual void  lookAt ( GameObject targetObject  ,   float rangeOfMistake  ){
		var  _lookDirection = Quaternion.LookRotation(targetObject.transform.position - transform.position);
		// Slerp by deltaTime turns only part of the way each frame, so forward motion bends along
		// a curve rather than heading straight at the target.
		transform.rotation = Quaternion.Slerp(transform.rotation, _lookDirection, Time.deltaTime*1);
	}
	public virtual float  distanceTo ( GameObject myTarget  ){
		return Vector3.Distance(transform.position, myTarget.transform.position);
	}
}
