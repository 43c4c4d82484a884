// A plain stand-in for the Unity engine: only what the scripts, example and tests call. No physics,
// drawing or hierarchy: positions are world values.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;
		public Vector3(float x, float y, float z) => (this.x, this.y, this.z) = (x, y, z);
	}

	public struct Quaternion {
		public float x, y, z, w;
		public static Quaternion identity = new() { w = 1 };
	}

	public static class Random {
		public static int Range(int min, int max) => System.Random.Shared.Next(min, max);
		public static float Range(float min, float max) => min + System.Random.Shared.NextSingle() * (max - min);
	}

	public static class Time { public static float time; }

	public class Object {
		internal static List<GameObject> objects = new();
		public string name;

		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object {
			// Clones start active even when the original is inactive, unlike Unity, whose clones
			// keep the original's active state.
			GameObject source = original as GameObject, copy = new GameObject { tag = source.tag };
			(copy.transform.position, copy.transform.rotation) = (position, rotation);
			// Copies only the object's own components, shallowly, while Unity also clones children
			// and remaps references to them.
			foreach (Component component in source.components.Skip(1))
				copy.Add((Component)component.MemberwiseClone());
			return copy as T;
		}

		public static void Destroy(Object obj) => objects.Remove((GameObject)obj);
		public static T[] FindObjectsOfType<T>() => objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<T>()).ToArray();
	}

	public class GameObject : Object {
		internal List<Component> components = new();
		public string tag;
		public Transform transform;
		public bool activeSelf = true;

		public GameObject() { objects.Add(this); transform = AddComponent<Transform>(); }
		public void SetActive(bool value) => activeSelf = value;
		public T AddComponent<T>() where T : Component, new() => (T)Add(new T());
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		internal Component Add(Component component) { component.gameObject = this; components.Add(component); return component; }
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public string tag => gameObject.tag;
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation;
		public Transform parent;
		public Quaternion localRotation { get => rotation; set => rotation = value; }
	}

	public class Collider2D : Component { }
	public class Sprite : Object { }

	public class MonoBehaviour : Component {
		static HashSet<MonoBehaviour> started = new();
		static List<(MonoBehaviour behaviour, string method, float time)> invokes = new();

		public void Invoke(string methodName, float time) => invokes.Add((this, methodName, Time.time + time));
		/// <summary>
		/// Only this component is called, and a missing method is ignored; Unity calls every script
		/// on the GameObject and logs an error when none has the method.
		/// </summary>
		public void SendMessage(string methodName, params object[] args) =>
			GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);

		// Not in the engine: one frame of its loop.
		public static void Frame(float deltaTime) {
			Time.time += deltaTime;
			foreach (MonoBehaviour behaviour in FindObjectsOfType<MonoBehaviour>()) {
				if (started.Add(behaviour))
					behaviour.SendMessage("Start");
				behaviour.SendMessage("Update");
			}
			foreach (var due in invokes.Where(i => i.time <= Time.time).ToList()) {
				invokes.Remove(due);
				if (objects.Contains(due.behaviour.gameObject))
					due.behaviour.SendMessage(due.method);
			}
		}
	}
}

namespace UnityEngine.UI {
	public class Image : Component { public Sprite sprite; }
}
