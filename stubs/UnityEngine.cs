// A plain stand-in for the Unity engine: only what this project calls.
using System;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		/// <summary>
		/// Does nothing here; Unity keeps target across scene loads.
		/// </summary>
		public static void DontDestroyOnLoad (Object target) {
		}
	}

	public class MonoBehaviour : Object
	{
		public GameObject gameObject;
	}

	public class GameObject : Object
	{
		public T AddComponent<T> () where T : MonoBehaviour, new() {
			T component = new T();
			component.gameObject = this;
			typeof(T).GetMethod("Awake", BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke(component, null);
			return component;
		}
	}

	public static class Debug
	{
		public static void Log (object message) {
			Console.WriteLine(message);
		}
	}
}
