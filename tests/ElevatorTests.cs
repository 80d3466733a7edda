/*
 * Steps an Elevator made in the constructor, drives it through Host axes and keys, and checks its
 * height, y rotation and Host.quit.
 */
using UnityEngine;
using Xunit;

// The camera elevator.
public class ElevatorTests : Scene {
	Elevator elevator;

	public ElevatorTests () {
		elevator = Make ("elevator").AddComponent<Elevator> ();
	}

	[Fact]
	public void RisesAboveSixThenStaysWithinItsHeightsAndEscapeQuitsWithOverride () {
		Frames (3);
		Assert.Equal (6.5f, elevator.transform.position.y);
		Host.SetAxis ("Vertical", 1);
		Frames (20);
		// Twenty seconds at full input stop at 60 going up and at 0 going down.
		Assert.Equal (60, elevator.transform.position.y);
		Assert.True (elevator.transform.position.z > 0);
		Host.SetAxis ("Vertical", -1);
		Frames (20);
		Assert.Equal (0, elevator.transform.position.y);
		Host.KeyUp (KeyCode.Escape);
		Host.Step (0.1f);
		Assert.False (Host.quit);
		elevator.letKeyboardOverride = true;
		Host.KeyUp (KeyCode.Escape);
		Host.Step (0.1f);
		Assert.True (Host.quit);
	}

	[Fact]
	public void TurnsByHorizontalInputOrAutoRotateAndNotWithNeither () {
		elevator.rotateSpeed = 90;
		Host.Step (0.1f);
		Assert.Equal (0, elevator.transform.eulerAngles.y, 3);
		elevator.autoRotate = 0.5f;
		Host.Step (0.1f);
		// autoRotate 0.5 × 90 × 0.1 gives 4.5 degrees.
		Assert.Equal (4.5f, elevator.transform.eulerAngles.y, 3);
		Host.SetAxis ("Horizontal", -1);
		Host.Step (0.1f);
		// Input replaces autoRotate rather than adding to it: 4.5 − 90 × 0.1 = −4.5, read back as
		// 355.5.
		Assert.Equal (355.5f, elevator.transform.eulerAngles.y, 3);
	}
}
