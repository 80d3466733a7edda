/*
 * Steps a fresh chip stack for 0.1 s in the constructor, then calls its public methods and counts
 * chips by tag.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The chip stack.
public class ChipTests : Scene {
	ChipStack stack;

	public ChipTests () {
		stack = Stack ();
		Host.Step (0.1f);
	}

	[Fact]
	public void AmountsBecomeChipsBiggestFirstOneStepApart () {
		stack.setAmount (1337);
		Host.Step (0.05f);
		// At 0.05 s only the 1k chip is out, since chips appear one step apart, biggest first.
		Assert.True (Chips ("1k") == 1 && Chips ("100") == 0);
		Frames (1);
		// 1337 splits as 1×1000 + 3×100 + 1×25 + 2×5 + 2×1.
		Assert.Equal (new[] { 1, 3, 1, 2, 2 }, new[] { "1k", "100", "25", "5", "1" }.Select (Chips));
		Assert.Equal (1337, stack.amount);
		for (int i = 0; i < 20; i++)
			stack.addChips (30, true);
		Frames (1);
		// Each 30 is a 25 and a 5, so twenty calls put 40 chips in the pot.
		Assert.Equal (40, GameObject.FindGameObjectsWithTag ("ChipsInPot").Length);
		Assert.True (stack.stackChips1.isPlaying || stack.stackChips2.isPlaying || stack.stackChips3.isPlaying);
		Assert.Equal ("1k 100 100 100 25 5 5 1 1", string.Join (" ", stack.addChipsNow (1337).Select (g => g.tag)));
	}

	[Fact]
	public void SplitPotThrowsEachShareTowardItsSeatAndRemovesItLater () {
		stack.splitPot (new[] { 25, 5 }, new[] { new Vector3 (3, 0, 0), new Vector3 (-3, 0, 0) });
		Assert.Equal (9, GameObject.FindGameObjectsWithTag ("25")[1].rigidbody.velocity.x);
		Assert.Equal (-9, GameObject.FindGameObjectsWithTag ("5")[1].rigidbody.velocity.x);
		Assert.Equal (12, GameObject.FindGameObjectsWithTag ("5")[1].rigidbody.velocity.y);
		Frames (2.1f);
		Assert.Equal (0, Chips ("25") + Chips ("5"));
	}

	[Fact]
	public void LeftoverChipsLieFourUnitsLeftTaggedChip () {
		stack.setRemainderAmount (6);
		GameObject[] chips = GameObject.FindGameObjectsWithTag ("Chip");
		Assert.Equal (2, chips.Length);
		Assert.All (chips, c => Assert.Equal (new Vector3 (-4, -4, 0), c.transform.position));
	}

	[Fact]
	public void RainComesInSevenBurstsOfThirtySevenOrNinetyEightAtOnce () {
		stack.letItRain ();
		Frames (1.05f, 0.05f);
		// Each burst adds 37, and seven of them give 259.
		Assert.Equal (37, stack.amount);
		Frames (6, 0.05f);
		Assert.Equal (259, stack.amount);
		int before = Chips ("25") + Chips ("5") + Chips ("1");
		stack.rainNow = true;
		Host.Step (0.01f);
		// rainNow adds ten chips in one step, as a split of 98 into three 25s, four 5s and three
		// 1s would.
		Assert.Equal (before + 10, Chips ("25") + Chips ("5") + Chips ("1"));
		Assert.False (stack.rainNow);
	}
}
