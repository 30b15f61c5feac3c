/*
 * Jumps on any key press, up to MAXJUMPS times before touching something, sets Animator JumpState
 * (1 rising, 2 falling, 0 landed), and wraps from below the screen to its top.
 */
using UnityEngine;

public partial class Spelunker : MonoBehaviour
{
	int MAXJUMPS, jumps;
	bool released;
	float height;
	Animator anim;

	// Use this for initialization
	
	public Spelunker()
	{
		MAXJUMPS = 2;
		released = true;
	}
	void Start ()
	{
		height = Camera.main.ViewportToWorldPoint(Vector3.one).y + renderer.bounds.extents.y;
		anim = GetComponent<Animator>();
		anim.SetInteger("JumpState", 2);
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Input.anyKey) {

			if (released && (jumps < MAXJUMPS)) {
				// The collider stays off while rising so it passes up through other colliders, and
				// returns once falling faster than 2.
				collider2D.enabled = false;
				rigidbody2D.velocity = Vector2.zero;
				rigidbody2D.AddForce(Vector2.up * 800);
				released = false;
				anim.SetInteger("JumpState", 1);
				jumps++;
			}
		}
		else
			released = true;

		if (rigidbody2D.velocity.y < -2) 
		{
			collider2D.enabled = true;
			anim.SetInteger("JumpState", 2);
			// Falling without any jump, such as off an edge, uses up every jump, so no air jumps.
			if (jumps == 0)
				jumps = MAXJUMPS;
		}

		if (transform.position.y < -height) 
		{
			Vector2 newPos = transform.position;
			newPos.y = height;
			transform.position = newPos;
		}
	}

	void OnCollisionEnter2D(Collision2D other) 
	{
		released = true;
		jumps = 0;
		anim.SetInteger("JumpState", 0);
		
	}
}
