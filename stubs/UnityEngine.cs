// Stand-in for the Unity engine, which can't run here: only the members that the scripts call,
// and the few that the start (example/) and the tests need to do the engine's part.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		// As in Unity, an object tests true where it is set.
		public static implicit operator bool(Object o) { return !ReferenceEquals(o, null); }
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour { }

	public class CapsuleCollider : Component { }

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 eulerAngles;
		public Vector3 forward = new Vector3(0, 0, 1);
		public void Rotate(float x, float y, float z) { eulerAngles = new Vector3(eulerAngles.x + x, eulerAngles.y + y, eulerAngles.z + z); }
	}

	public class GameObject : Object
	{
		public string name;
		public bool activeSelf = true;
		public Transform transform;
		private List<Component> components = new List<Component>();

		public GameObject(string name) { this.name = name; transform = AddComponent<Transform>(); }
		public GameObject gameObject { get { return this; } }
		public void SetActive(bool value) { activeSelf = value; }

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>()
		{
			foreach (Component component in components)
				if (component is T found) return found;
			return default(T);
		}

		// Calls the named method, private ones too, on every script of this object, as the engine calls Start and Update.
		public void SendMessage(string methodName)
		{
			foreach (Component component in components.ToArray())
			{
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
				if (method != null) method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
			}
		}
	}

	public class Animator : Behaviour
	{
		private Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) { return bools.TryGetValue(name, out bool value) && value; }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator *(Vector3 v, float d) { return new Vector3(v.x * d, v.y * d, v.z * d); }
		public static float Distance(Vector3 a, Vector3 b) { return MathF.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z)); }
		public override string ToString() { return "(" + x + ", " + y + ", " + z + ")"; }
	}

	public struct RaycastHit
	{
		public Vector3 point;
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class RequireComponent : Attribute
	{
		public RequireComponent(Type type) { }
	}

	public static class Time
	{
		public static float deltaTime;
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	// Keeps its keys in memory for the run.
	public static class PlayerPrefs
	{
		private static Dictionary<string, int> ints = new Dictionary<string, int>();
		public static void SetInt(string key, int value) { ints[key] = value; }
		public static int GetInt(string key) { return ints.TryGetValue(key, out int value) ? value : 0; }
	}

	public static class Application
	{
		// LoadLevel records the name; the host then builds that scene.
		public static string loadedLevelName;
		public static void LoadLevel(string name) { loadedLevelName = name; }
		// No browser here: the URL is printed.
		public static void OpenURL(string url) { Console.WriteLine("OpenURL " + url); }
	}
}
