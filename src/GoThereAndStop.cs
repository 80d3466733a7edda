/*
 * Moves the object across to a target given to setTarget. When willMozyOver is set, Update steps
 * it toward the target each frame until it is within stopDistance and then clears the target.
 * Otherwise setTarget copies the target's x and z at once and leaves y alone. baseLocation records
 * where the move began and sets the step size.
 */
using UnityEngine;
using System;


// moves the object towards a target until it is close enough, or jumps it there at once


 [Serializable]
public class GoThereAndStop : MonoBehaviour
{
	public float speed;
	public GameObject myTarget;
	public int currentTarget;
	public GameObject target;
	public float stopDistance = 10;
	public float newTime;
	public float jumpTime = 60;
	public float upOrDown = -.5f;
	public float hangTime = 60;
	public float actualDistanceToTarget;
	public Vector3 baseLocation;
	public bool willMozyOver;
	
	
	public virtual void  setTarget ( GameObject newTarget  ){
		baseLocation = transform.position;
		if (willMozyOver)
			myTarget = newTarget;
		else
		{
			var  tempPos = transform.position;tempPos.x= newTarget.transform.position.x;transform.position=tempPos;
			tempPos = transform.position;tempPos.z= newTarget.transform.position.z;transform.position=tempPos;
		}
	}
	
	public virtual void  Update (){
		if (!willMozyOver)
			return;
		
		if (((myTarget)))
		{
			actualDistanceToTarget = distanceTo(myTarget);
		
			// The step per frame is a tenth of the start-to-target vector times speed, so it stays
			// fixed for the whole move; a target 200 units away with speed 1 moves 20 units a
			// frame.
			if (!(actualDistanceToTarget <= stopDistance))
				transform.position = Vector3.MoveTowards(transform.position, myTarget.transform.position, ((myTarget.transform.position - baseLocation)/10 * speed).magnitude);
			else
				myTarget = null;
		}
		}
	
	
	public virtual void  lookAt ( GameObject targetObject  ,   float rangeOfMistake  ){
		var  _lookDirection = Quaternion.LookRotation(targetObject.transform.position - transform.position);
		transform.rotation = Quaternion.Slerp(transform.rotation, _lookDirection, Time.deltaTime*1);
	}
	
	public virtual float  distanceTo ( GameObject myTarget  ){
		return Vector3.Distance(transform.position, myTarget.transform.position);
	}
}
