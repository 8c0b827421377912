// Stand-in for the Unity engine (namespace UnityEngine): a plain replacement that lets the
// project's scripts run outside the Unity player. Only the members the project calls are here.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static void Destroy (Object obj)
		{
			if (obj is GameObject go) {
				foreach (Component c in go.components.ToArray ())
					Destroy (c);
				go.components.Clear ();
			} else if (obj is Component c) {
				c.gameObject?.components.Remove (c);
				c.InvokeMessage ("OnDestroy");
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		// Unity calls its messages (Awake, OnDestroy, ...) whatever their access level.
		internal bool InvokeMessage (string method, params object[] args)
		{
			for (Type t = GetType (); t != null && t != typeof(Component); t = t.BaseType) {
				MethodInfo m = t.GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
				if (m != null && m.GetParameters ().Length == args.Length) {
					m.Invoke (this, args);
					return true;
				}
			}
			return false;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
		}

		public T AddComponent<T> () where T : Component
		{
			T component = (T)Activator.CreateInstance (typeof(T), true);
			component.gameObject = this;
			component.name = name;
			components.Add (component);
			component.InvokeMessage ("Awake");
			return component;
		}

		public T GetComponent<T> () where T : class
		{
			foreach (Component c in components)
				if (c is T t)
					return t;
			return null;
		}
	}

	public static class Debug
	{
		public static void Log (object message)
		{
			Console.WriteLine (message);
		}

		public static void LogWarning (object message)
		{
			Console.WriteLine ("Warning: " + message);
		}
	}

	public class UnityException : Exception
	{
		public UnityException (string message) : base (message)
		{
		}
	}

	[AttributeUsage (AttributeTargets.Class)]
	public sealed class ExecuteInEditMode : Attribute
	{
	}
}
