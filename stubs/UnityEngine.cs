// Stand-in for the Unity engine: the members the scripts call, a flat ground at y = 0 and a plain physics step.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public struct Vector3(float x, float y, float z)
	{
		public float x = x, y = y, z = z;
		public static Vector3 zero => new Vector3(0, 0, 0);
		public static Vector3 one => new Vector3(1, 1, 1);
		public static Vector3 up => new Vector3(0, 1, 0);
		public float magnitude => System.MathF.Sqrt(x * x + y * y + z * z);
		public void Normalize() => this = this * (1 / magnitude);
		public static Vector3 Lerp(Vector3 a, Vector3 b, float t) => a + (b - a) * System.Math.Clamp(t, 0, 1);
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
		public static Vector3 operator -(Vector3 a) => a * -1;
		public static Vector3 operator *(Vector3 a, float f) => new Vector3(a.x * f, a.y * f, a.z * f);
		public override string ToString() => $"({x:F2}, {y:F2}, {z:F2})";
	}

	public struct RaycastHit
	{
		public Vector3 point;
	}

	public class Transform
	{
		public Vector3 position, localScale = Vector3.one;
		/// <summary>
		/// Returns the direction unchanged and ignores the object's rotation, unlike Unity, which
		/// turns it from local into world space.
		/// </summary>
		public Vector3 TransformDirection(Vector3 direction) => direction;
	}

	public class GameObject
	{
		public Transform transform = new Transform();
		public List<Component> components = new List<Component>();

		public Component AddComponent(System.Type type)
		{
			var component = (Component)System.Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}
	}

	public class Component
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
		/// <summary>
		/// Only checks for null here, while Unity's conversion also gives false for a destroyed
		/// object.
		/// </summary>
		public static implicit operator bool(Component component) => component is not null;
	}

	public class MonoBehaviour : Component
	{
	}

	public class Camera : Component
	{
		public static Camera main;
	}

	public class Rigidbody : Component
	{
		public float mass = 1;
		public Vector3 velocity, angularVelocity, force;
		public Rigidbody() => Physics.bodies.Add(this);
		public void AddForce(Vector3 force) => this.force += force;
	}

	public static class Physics
	{
		public static List<Rigidbody> bodies = new List<Rigidbody>();

		public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hit, float maxDistance) => Linecast(origin, origin + direction * maxDistance, out hit);

		public static bool Linecast(Vector3 start, Vector3 end, out RaycastHit hit)
		{
			// Tests only against the ground plane y = 0, not against colliders as Unity does, and
			// fills hit.point even when it returns false.
			hit.point = Vector3.Lerp(start, end, start.y / (start.y - end.y));
			return start.y >= 0 && end.y <= 0;
		}

		public static void Simulate(float step)
		{
			foreach (var a in bodies)
			{
				foreach (var b in bodies)
				{
					Vector3 line = b.transform.position - a.transform.position, closing = a.velocity - b.velocity;
					float distance = line.magnitude, speed = (closing.x * line.x + closing.y * line.y + closing.z * line.z) / distance;
					if (a != b && distance < (a.transform.localScale.y + b.transform.localScale.y) / 2 && speed > 0)
					{
						Vector3 impulse = line * (2 * speed / distance / (1 / a.mass + 1 / b.mass));
						a.velocity -= impulse * (1 / a.mass);
						b.velocity += impulse * (1 / b.mass);
					}
				}
			}
			foreach (var body in bodies)
			{
				body.velocity += (body.force * (1 / body.mass) - Vector3.up * 9.81f) * step;
				body.force = Vector3.zero;
				body.transform.position += body.velocity * step;
				if (body.transform.position.y < body.transform.localScale.y / 2)
				{
					body.transform.position.y = body.transform.localScale.y / 2;
					body.velocity.y = 0;
				}
			}
		}
	}

	public static class Input
	{
		public static Dictionary<string, float> axes = new Dictionary<string, float>();
		public static HashSet<string> held = new HashSet<string>();
		public static float GetAxis(string axisName) => axes.GetValueOrDefault(axisName);
		public static bool GetKey(string name) => held.Contains(name);
	}

	public static class Time
	{
		/// <summary>
		/// These are plain fields here: time moves only when the caller adds to it, and deltaTime
		/// stays at 0.02, whereas Unity updates both itself.
		/// </summary>
		public static float time, deltaTime = 0.02f, timeScale = 1;
	}

	public static class Debug
	{
		public static void Log(object message) => System.Console.WriteLine(message);
	}
}
