// Stands in for the Unity engine: scene objects, components, log, clock and resources, plainly.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;

namespace UnityEngine {
	public class Object {
	}

	public class Component : Object {
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class MonoBehaviour : Component {
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 forward = new Vector3(0, 0, 1);
	}

	public class GameObject : Object {
		private readonly List<Component> components = new List<Component>();
		public readonly Transform transform;

		public GameObject()
		{
			transform = AddComponent<Transform>();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component component in components)
				if (component is T found)
					return found;
			return null;
		}

		/// <summary>
		/// Calls the method of that name with no parameters, private ones too, on each component that
		/// has one, in the order the components were added.
		/// </summary>
		public void SendMessage(string methodName)
		{
			foreach (Component component in components.ToArray())
			{
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes);
				if (method != null)
					method.Invoke(component, null);
			}
		}
	}

	public static class Debug {
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Time {
		private static readonly Stopwatch clock = Stopwatch.StartNew();

		public static float realtimeSinceStartup { get { return (float)clock.Elapsed.TotalSeconds; } }

		/// <summary>Every frame that the host plays lasts this long.</summary>
		public static float deltaTime { get { return 1f / 60f; } }
	}

	public class TextAsset : Object {
		public byte[] bytes { get; internal set; }

		public string text { get { return Encoding.UTF8.GetString(bytes); } }
	}

	public static class Resources {
		/// <summary>
		/// Reads the file of that name, whatever its extension, from the Resources folder that the build
		/// copies beside the program; null where there is none.
		/// </summary>
		public static Object Load(string path)
		{
			string[] files = Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Resources"), path + ".*");
			return files.Length == 0 ? null : new TextAsset { bytes = File.ReadAllBytes(files[0]) };
		}
	}
}
