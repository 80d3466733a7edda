using UnityEngine;
using Xunit;

// Objects that move, turn or place themselves.
public class MotionTests : Scene {

	[Fact]
	public void LookAtCamTurnsTowardTheCamera () {
		MainCamera ();
		LookAtCam looker = Make ("looker", 0, 5).AddComponent<LookAtCam> ();
		Host.Step (0.1f);
		Vector3 facing = looker.transform.rotation * Vector3.forward;
		// The camera is at (0,0,-10) and the looker at (0,5,0), so it should face along
		// (0,-5,-10).
		Assert.True (Vector3.Distance (facing, new Vector3 (0, -5, -10).normalized) < 0.001f);
	}

	[Fact]
	public void GoToThereWalksFromTargetToTargetInALoop () {
		GoToThere walker = Make ("walker").AddComponent<GoToThere> ();
		walker.myTarget = new[] { Make ("a", 0, 0), Make ("b", 10, 0) };
		walker.myTarget[0].transform.position = new Vector3 (0, 0, 10);
		walker.speed = 0.5f;
		walker.switchDistance = 2;
		string visits = "0";
		for (int i = 0; i < 400; i++) {
			Host.Step (0.1f);
			// Each change of currentTarget is appended as a digit, so visits reads as the order of
			// targets reached.
			if (visits[visits.Length - 1] - '0' != walker.currentTarget)
				visits += walker.currentTarget;
		}
		// "0101" means the walker went to b, back to a and on to b again.
		Assert.StartsWith ("0101", visits);
	}

	[Fact]
	public void GoThereAndStopJumpsOrMovesUntilCloseEnough () {
		GoThereAndStop mover = Make ("mover").AddComponent<GoThereAndStop> ();
		GameObject target = Make ("target", 20, 3);
		mover.setTarget (target);
		// Without willMozyOver the mover jumps at once. It ends at x 20 but keeps y 0 rather than
		// the target's 3.
		Assert.Equal (new Vector3 (20, 0, 0), mover.transform.position);
		mover.transform.position = Vector3.zero;
		mover.willMozyOver = true;
		mover.speed = 1;
		mover.stopDistance = 5;
		mover.setTarget (target);
		Frames (2);
		Assert.Null (mover.myTarget);
		// Twenty frames at speed 1 must bring it within the stop distance of 5, after which it has
		// dropped its target.
		Assert.True (mover.distanceTo (target) <= 5 && mover.transform.position.x > 10);
		mover.transform.position = Vector3.zero;
		mover.transform.rotation = Quaternion.Euler (0, 90, 0);
		target.transform.position = new Vector3 (100, 0, 0);
		mover.speed = 6;
		mover.setTarget (target);
		Frames (1);
		Assert.Null (mover.myTarget);
		Assert.True (mover.distanceTo (target) <= 5);
	}

	[Fact]
	public void FlipperTurnsHalfAroundZAndBack () {
		Flipper card = Make ("card").AddComponent<Flipper> ();
		Host.Step (0.1f);
		card.flipForward ();
		Frames (1.5f);
		Assert.True (Vector3.Distance (card.transform.right, new Vector3 (-1, 0, 0)) < 0.001f);
		card.flipBack ();
		Frames (1.5f);
		Assert.True (Vector3.Distance (card.transform.right, Vector3.right) < 0.001f);
		card.animationSpeed = 0.5f;
		card.flipForward ();
		// Halving animationSpeed doubles the turn time, so three seconds are given instead of 1.5.
		Frames (3);
		Assert.True (Vector3.Distance (card.transform.right, new Vector3 (-1, 0, 0)) < 0.001f);
	}

	[Fact]
	public void GUIAutoFitScreenCentresOnTheScreenWidth () {
		GUIAutoFitScreen fit = Make ("fit").AddComponent<GUIAutoFitScreen> ();
		Host.Step (0.1f);
		Assert.Equal (320, fit.transform.position.x);
	}
}
