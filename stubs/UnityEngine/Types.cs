// Stand-in for the Unity engine's value types, clock, randomness, input and small 2D physics parts
// (not rebuilt here): only what the game's scripts and the example use.
using System;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z = 0f) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 d = target - current;
			float dist = (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
			return dist <= maxDistanceDelta || dist == 0f ? target : current + d * (maxDistanceDelta / dist);
		}

		/// <summary>
		/// Components print with the default float format, unlike Unity, which rounds each one to a
		/// fixed number of decimals.
		/// </summary>
		public override string ToString() => "(" + x + ", " + y + ", " + z + ")";
	}

	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static Vector2 operator +(Vector2 a, Vector2 b) => new Vector2(a.x + b.x, a.y + b.y);
		public static Vector2 operator *(Vector2 a, float d) => new Vector2(a.x * d, a.y * d);
	}

	public struct Quaternion
	{
		public static Quaternion identity => new Quaternion();
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public struct Color32
	{
		public byte r, g, b, a;
		public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static implicit operator Color(Color32 c) => new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
	}

	public static class Mathf
	{
		public static float Round(float f) => (float)Math.Round(f, MidpointRounding.ToEven);
	}

	public static class Random
	{
		static System.Random source = new System.Random();
		public static void InitState(int seed) => source = new System.Random(seed);
		public static int Range(int min, int max) => min >= max ? min : source.Next(min, max);
		public static float Range(float min, float max) => min + (float)source.NextDouble() * (max - min);
	}

	/// <summary>The game clock: every frame is one fixed step of Engine.step seconds.</summary>
	public static class Time
	{
		public static float time;
		public static float deltaTime => Engine.step;
		public static float smoothDeltaTime => Engine.step;
	}

	public class YieldInstruction { }

	public class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	/// <summary>A tap made by Engine.Tap is one touch that begins in the next frame.</summary>
	public static class Input
	{
		public static int touchCount { get; internal set; }
		/// <summary>
		/// Every touch is reported as Began at position zero whatever the index, unlike Unity,
		/// which returns that finger's real phase and position.
		/// </summary>
		public static Touch GetTouch(int index) => new Touch { phase = TouchPhase.Began };
	}

	public struct Ray
	{
		public Vector3 origin;
	}

	public class Camera : Behaviour
	{
		/// <summary>
		/// The ray starts at the screen point itself, unlike Unity, which projects the point
		/// through the camera.
		/// </summary>
		public Ray ScreenPointToRay(Vector3 position) => new Ray { origin = position };
	}

	public class Collider : Component { }

	public struct RaycastHit
	{
		public Transform transform => collider?.transform;
		public Collider collider { get; internal set; }
	}

	/// <summary>There are no 3D colliders in this scene, so a ray hits nothing.</summary>
	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			return false;
		}
	}

	/// <summary>A box of the given size around its object's position.</summary>
	public class Collider2D : Behaviour
	{
		public Vector2 size = new Vector2(1, 1);
		public bool isTrigger;
		public Rigidbody2D rigidbody => GetComponent<Rigidbody2D>();
	}

	public class Rigidbody2D : Component
	{
		public Vector2 velocity;
		public float mass = 1f;
		public float gravityScale = 1f;
		public void AddForce(Vector2 force) => velocity = velocity + force * (Engine.step / mass);
	}

	public static class Physics2D
	{
		public static Vector2 gravity = new Vector2(0, -9.81f);
	}

	public class Collision2D
	{
		public GameObject gameObject { get; internal set; }
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}
}
