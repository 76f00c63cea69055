// A stand-in for the Unity engine: only the members that src/ calls, plus a few the host sets or reads.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public enum SendMessageOptions { DontRequireReceiver }

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public float magnitude => (float)Math.Sqrt(x * x + y * y + z * z);
		/// <summary>
		/// A zero vector gives NaN components in this stub, while Unity's normalized returns a zero
		/// vector.
		/// </summary>
		public Vector3 normalized => this * (1f / magnitude);

		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static float Distance(Vector3 a, Vector3 b) => (a - b).magnitude;
		public override string ToString() => $"({x:F1}, {y:F1}, {z:F1})";
	}

	public static class Mathf
	{
		public static float Clamp01(float value) => Math.Clamp(value, 0f, 1f);
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		public static int Range(int min, int max) => random.Next(min, max);
	}

	public static class Time
	{
		public static float deltaTime, timeScale = 1f, fixedDeltaTime = 0.02f;
	}

	public static class Input
	{
		public static string buttonDown;

		public static bool GetButtonDown(string buttonName) => buttonName == buttonDown;
	}

	public static class Application
	{
		public static string loadedLevelName;

		public static void LoadLevel(string name) { loadedLevelName = name; }
	}

	public class WaitForSeconds
	{
		public float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class Object
	{
		public bool destroyed;
		public float destroyDelay;

		public static void Destroy(Object obj, float t = 0) { obj.destroyed = true; obj.destroyDelay = t; }
		/// <summary>
		/// This stub only checks for null, while in Unity a destroyed object also converts to
		/// false.
		/// </summary>
		public static implicit operator bool(Object obj) => obj is not null;
	}

	public class GameObject : Object
	{
		public static List<GameObject> all = new List<GameObject>();
		public string tag = "Untagged";
		public Transform transform;
		public List<Component> components = new List<Component>();

		public GameObject() { transform = AddComponent<Transform>(); all.Add(this); }

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T { gameObject = this };
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
		public bool CompareTag(string tag) => gameObject.tag == tag;

		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			// Only public methods are found in this stub, while Unity's SendMessage also calls
			// non-public ones.
			foreach (Component component in gameObject.components)
				component.GetType().GetMethod(methodName)?.Invoke(component, new[] { value });
		}

		public void SendMessageUpwards(string methodName, object value, SendMessageOptions options)
		{
			for (Transform t = transform; t; t = t.parent)
				t.SendMessage(methodName, value, options);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Transform parent;
	}

	public class Behaviour : Component { }

	public class MonoBehaviour : Behaviour { }

	public class Collider : Component
	{
		// A stand-in collider has no extent, so its bounds are its position.
		public Vector3 ClosestPointOnBounds(Vector3 position) => transform.position;
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity;

		/// <summary>
		/// This stub overwrites velocity from the distance falloff and ignores mass, whereas Unity
		/// adds a force to the body.
		/// </summary>
		public void AddExplosionForce(float explosionForce, Vector3 explosionPosition, float explosionRadius, float upwardsModifier)
		{
			float falloff = 1f - Mathf.Clamp01(Vector3.Distance(transform.position, explosionPosition) / explosionRadius);
			Vector3 origin = explosionPosition - new Vector3(0f, upwardsModifier, 0f);
			velocity = (transform.position - origin).normalized * (explosionForce * falloff);
		}
	}

	public class ParticleEmitter : Component
	{
		public bool emit;
	}

	public class AudioClip : Object { }

	public static class AudioSource
	{
		public static AudioClip lastPlayed;

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { lastPlayed = clip; }
	}

	public static class Physics
	{
		public static Collider[] OverlapSphere(Vector3 position, float radius) =>
			GameObject.all.Select(g => g.GetComponent<Collider>())
				.Where(c => c && Vector3.Distance(c.ClosestPointOnBounds(position), position) <= radius).ToArray();
	}
}
