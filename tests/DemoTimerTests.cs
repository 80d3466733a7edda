/*
 * Runs a DemoTimer on one-second frames and reads its countdown from DemoTimeRemaining and its end
 * from Application.loadedLevelName.
 */
using UnityEngine;
using Xunit;

// The demo (trial) timer. Nothing in the game sets Registered; these tests set it themselves.
public class DemoTimerTests : Scene {

	[Fact]
	public void MinutesCountDownIntoPlayerPrefsAndZeroLoadsTheDemoLevel () {
		PlayerPrefs.SetInt ("DemoTimeRemaining", 2);
		DemoTimer timer = Make ("timer").AddComponent<DemoTimer> ();
		Frames (59, 1);
		Assert.Equal (2, PlayerPrefs.GetInt ("DemoTimeRemaining"));
		Frames (10, 1);
		// The saved minutes drop once a full minute has passed: 2 after 59 s, 1 by 69 s.
		Assert.Equal (1, PlayerPrefs.GetInt ("DemoTimeRemaining"));
		Assert.Equal ("", Application.loadedLevelName);
		Frames (65, 1);
		// At 134 s the two minutes are gone and the demo level loads.
		Assert.Equal (0, timer.timeRemaining);
		Assert.Equal ("demo", Application.loadedLevelName);
	}

	[Fact]
	public void ItsButtonLoadsTheDemoLevelAndRegisteredHidesIt () {
		DemoTimer timer = Make ("timer").AddComponent<DemoTimer> ();
		Host.Step (1);
		Click (100, 20);
		Assert.Equal ("demo", Application.loadedLevelName);
		PlayerPrefs.SetInt ("Registered", 1);
		Frames (5, 1);
		Assert.False (timer.gameObject.active);
		Assert.Equal (30, PlayerPrefs.GetInt ("DemoTimeRemaining", 30));
	}
}
