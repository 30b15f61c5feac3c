/*
 * Slides the object left every frame and, once fully past the left edge, wraps it right by 2*width
 * at a random height.
 */
using UnityEngine;

public partial class Plattform : MonoBehaviour {

	float speed, width, height;
	Vector2 newPos;
	public Plattform()
	{
		speed = 0.1f;
		
	}
	
	void Start () {
		width = Camera.main.ViewportToWorldPoint(Vector3.one).x + renderer.bounds.extents.x;
		height = Camera.main.ViewportToWorldPoint(Vector3.one).y;
	}
	
	void Update () {
		newPos = transform.position;
		// Default 0.1 moves 10 units per second.
		newPos.x -= speed * Time.deltaTime * 100;
		if (newPos.x < -width)
		{
			
			newPos.x += 2 *width;
			
			newPos.y = Random.Range(-height, 0);
		}
		
		transform.position = newPos;
	}
}
