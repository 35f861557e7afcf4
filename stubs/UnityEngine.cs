// Stand-in for the Unity engine, which cannot run here: only the members that the game's scripts call,
// with the behaviour they rely on, run by the plain frame loop in Host.cs.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		// The object, its components and its children are gone at once: no longer found, their Invokes and tweens stop.
		public static void Destroy (Object obj)
		{
			if (obj is GameObject gameObject) {
				foreach (GameObject child in Host.objects.Where (o => o.transform.parent == gameObject.transform).ToList ())
					Destroy (child);
				Host.objects.Remove (gameObject);
				gameObject.components.ForEach (c => c.destroyed = true);
			} else if (obj is Component component) {
				component.gameObject.components.Remove (component);
			}
			obj.destroyed = true;
		}

		// Unity's null rule: a destroyed object equals null and converts to false.
		static bool Alive (Object obj) => !ReferenceEquals (obj, null) && !obj.destroyed;
		public static bool operator == (Object a, Object b) => Alive (a) && Alive (b) ? ReferenceEquals (a, b) : Alive (a) == Alive (b);
		public static bool operator != (Object a, Object b) => !(a == b);
		public static implicit operator bool (Object obj) => Alive (obj);
		public override bool Equals (object other) => ReferenceEquals (this, other);
		public override int GetHashCode () => base.GetHashCode ();
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();
		internal bool activeSelf = true;
		public readonly Transform transform;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			Host.objects.Add (this);
		}

		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public static GameObject Find (string name) => Host.objects.FirstOrDefault (o => o.name == name && o.activeInHierarchy);

		public void SetActive (bool value) => activeSelf = value;

		public T AddComponent<T> () where T : Component
		{
			T component = (T)Activator.CreateInstance (typeof (T), true);
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component => components.OfType<T> ().FirstOrDefault ();

		// Calls the method, public or private, on each of the object's behaviours that has it.
		public void SendMessage (string method)
		{
			bool received = false;
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour> ().ToList ())
				received |= Host.Call (behaviour, method);
			if (!received)
				Console.WriteLine ("SendMessage " + method + " has no receiver on " + name);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public T GetComponent<T> () where T : Component => gameObject.GetComponent<T> ();
		public void SendMessage (string method) => gameObject.SendMessage (method);
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		public Vector3 localEulerAngles;
		public Transform parent;
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void Invoke (string method, float time) => Host.invokes.Add ((this, method, Host.frame + (int)Math.Round (time / Host.FrameTime)));

		public static void print (object message) => Console.WriteLine (message);
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3 (float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public override string ToString () => FormattableString.Invariant ($"({x:0.##}, {y:0.##}, {z:0.##})");
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color (float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
	}

	public class Collider : Component
	{
		public bool enabled = true;
	}

	// A box around the object's position, in x and y: the game is flat.
	public class BoxCollider : Collider
	{
		public Vector3 size = new Vector3 (1, 1, 1);
	}

	public class AudioSource : Behaviour
	{
		public void Play () => Console.WriteLine (gameObject.name + ": sound plays");
		public void Stop () => Console.WriteLine (gameObject.name + ": sound stops");
	}

	public class ParticleSystem : Component
	{
		public void Play () => Console.WriteLine (gameObject.name + ": particles play");
		public void Stop () => Console.WriteLine (gameObject.name + ": particles stop");
	}

	public static class Input
	{
		public static Vector3 mousePosition { get; internal set; }
	}

	// Screen and world are one to one here.
	public class Camera : Behaviour
	{
		public static Camera main { get; } = new Camera ();
		public Vector3 ScreenToWorldPoint (Vector3 position) => position;
	}

	public static class Time
	{
		public static float deltaTime => Host.FrameTime;
	}
}

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public string name;
	}

	public static class SceneManager
	{
		// The scene is changed at the end of the frame.
		public static void LoadScene (string name) => Host.pendingScene = name;
		public static Scene GetActiveScene () => new Scene { name = Host.activeScene };
	}
}
