// Stand-in for the Unity engine, in 2D: only what the code here calls.
using System.Reflection;

namespace UnityEngine;

public struct Vector2(float x, float y)
{
	public float x = x, y = y;
	public static Vector2 zero => new();
	public static Vector2 up => new(0, 1);
	public static Vector2 operator *(Vector2 v, float f) => new(v.x * f, v.y * f);
}
public class Vector3 { public static Vector2 one => new(1, 1); }
public class Time { public static float time, deltaTime = 0.02f; }
public class Input { public static bool anyKey; }
public class Random { public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min); }

public class Camera
{
	public static Camera main = new();
	public Vector2 ViewportToWorldPoint(Vector2 point) => new((point.x * 2 - 1) * 80 / 9, (point.y * 2 - 1) * 5);
}
public class Material { public Vector2 mainTextureOffset; }
public class Bounds { public Vector2 extents; }
public class Renderer { public Material material = new(); public Bounds bounds = new(); }
public class Transform { public Vector2 position; }
public class Collider2D { public bool enabled = true; }
public class Collision2D;

public class Rigidbody2D
{
	public Vector2 velocity;
	public void AddForce(Vector2 force) => velocity = new(velocity.x + force.x * Time.deltaTime, velocity.y + force.y * Time.deltaTime);
}
public class Animator : System.Collections.Generic.Dictionary<string, int>
{
	public void SetInteger(string name, int value) => this[name] = value;
	public int GetInteger(string name) => this[name];
}

public class MonoBehaviour
{
	public Transform transform = new();
	public Renderer renderer = new();
	public Collider2D collider2D = new();
	public Rigidbody2D rigidbody2D = new();
	Animator animator = new();

	public T GetComponent<T>() => animator is T component ? component : default;
	/// <summary>
	/// This stub finds only non-public methods on the object itself and silently skips a missing
	/// one, unlike Unity, which also reaches public methods and by default logs an error.
	/// </summary>
	public void SendMessage(string name, params object[] args) => GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(this, args);
}
