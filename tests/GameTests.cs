/*
 * Each test builds its own Game, runs it through Frame calls and checks the background offset, the
 * platform position, or the spelunker's JumpState and vertical speed; Time.time is static, so it
 * keeps counting up across tests and game objects.
 */
using Microsoft.VisualStudio.TestTools.UnitTesting;
using UnityEngine;

[TestClass]
public class GameTests
{
	Game game = new();

	/// <summary>
	/// Runs count frames with the same keys and returns the spelunker's vertical velocity; with a
	/// count of 0 it just reads the current value.
	/// </summary>
	float Frames(int count, string keys = "")
	{
		while (count-- > 0)
			game.Frame(keys);
		return game.spelunker.rigidbody2D.velocity.y;
	}

	[TestMethod]
	public void BackgroundScrolls()
	{
		Frames(2);
		Assert.AreEqual(Time.time / 2, game.background.renderer.material.mainTextureOffset.x, 1e-5);
	}

	[TestMethod]
	public void PlatformWrapsToTheRight()
	{
		Frames(85);
		Assert.IsTrue(game.platform.transform.position is { x: > 16.77f and < 16.79f, y: >= -5 and <= 0 });
	}

	[TestMethod]
	public void SpelunkerLandsAndJumpsTwiceAtMost()
	{
		Frames(29);
		StringAssert.EndsWith(game.Frame(""), "JumpState 0");
		StringAssert.EndsWith(game.Frame("j"), "JumpState 1");
		float jump = Frames(0);
		// The Frames calls run left to right, so each comparison steps one more frame, alternating
		// frames with and without a key held.
		Assert.IsTrue(jump > 0 && Frames(1, "j") < jump && Frames(1) < Frames(1, "j") && Frames(1) > Frames(1, "j"));
	}
}
