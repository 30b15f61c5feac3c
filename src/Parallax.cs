/*
 * Scrolls the material's texture sideways at speed per second, from offset start.
 */
using UnityEngine;

public partial class Parallax : MonoBehaviour {

	public float speed, start;
	Vector2 offset;
	public Parallax()
	{
		speed = 0.5f;
		offset = Vector2.zero;
	}
	void Update () {
		offset.x = start + Time.time * speed;
		renderer.material.mainTextureOffset = offset;
	}
}
