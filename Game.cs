// Stands in for the Unity player.
using System;
using UnityEngine;

public class Game
{
	public Parallax background = new();
	public Plattform platform = new();
	public Spelunker spelunker = new();

	/// <summary>
	/// The platform's size and place are set before Start is sent, so Start already sees a
	/// half-width of 8 and a centre at (0, -2).
	/// </summary>
	public Game()
	{
		platform.renderer.bounds.extents = new(8, 0.5f);
		platform.transform.position = new(0, -2);
		platform.SendMessage("Start");
		spelunker.SendMessage("Start");
	}

	/// <summary>
	/// An empty string counts as no key held; each call moves the clock on by 0.02 s before
	/// updating the objects and applying gravity.
	/// </summary>
	public string Frame(string keys)
	{
		Input.anyKey = keys != "";
		Time.time += Time.deltaTime;
		background.SendMessage("Update");
		platform.SendMessage("Update");
		spelunker.SendMessage("Update");
		Vector2 ground = platform.transform.position, size = platform.renderer.bounds.extents;
		// These ref locals write the gravity step straight back into the spelunker's position and
		// velocity.
		ref float y = ref spelunker.transform.position.y, velocity = ref spelunker.rigidbody2D.velocity.y;
		float top = ground.y + size.y, before = y;
		velocity -= 9.81f * Time.deltaTime;
		y += velocity * Time.deltaTime;
		// For example, with top = -2 + 0.5 = -1.5, the spelunker lands only when this step goes
		// from at or above -1.5 to at or below it, and only while the platform's centre lies
		// within its half-width of x = 0.
		if (spelunker.collider2D.enabled && before >= top && y <= top && Math.Abs(ground.x) < size.x)
		{
			y = top;
			velocity = 0;
			// While the spelunker already rests exactly on top, it is snapped there again without
			// another collision message.
			if (before > top)
				spelunker.SendMessage("OnCollisionEnter2D", new Collision2D());
		}
		return $"{Time.time:0.00}s background {background.renderer.material.mainTextureOffset.x:0.00} platform {ground.x:0.00} {ground.y:0.00} spelunker {y:0.00} JumpState {spelunker.GetComponent<Animator>().GetInteger("JumpState")}";
	}

	static void Main()
	{
		Game game = new();
		while (Console.ReadLine() is string line)
			Console.WriteLine(game.Frame(line));
	}
}
