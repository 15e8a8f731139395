// A plain stand-in for the Unity engine, not the engine itself: objects, components, sounds and
// messages, with the calls into the scripts that the engine makes.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class Object {
		public string name;
		internal bool destroyed;

		/// <summary>
		/// As in the engine, a destroyed object compares equal to null.
		/// </summary>
		public static bool operator == (Object a, Object b)
		{
			bool aGone = (object)a == null || a.destroyed;
			bool bGone = (object)b == null || b.destroyed;
			return aGone || bGone ? aGone && bGone : (object)a == (object)b;
		}

		public static bool operator != (Object a, Object b)
		{
			return !(a == b);
		}

		public override bool Equals (object other)
		{
			return base.Equals(other);
		}

		public override int GetHashCode ()
		{
			return base.GetHashCode();
		}

		public static void Destroy (Object obj)
		{
			obj.destroyed = true;
			GameObject gameObject = obj as GameObject;
			if ((object)gameObject != null)
			{
				GameObject.all.Remove(gameObject);
				foreach (Component component in gameObject.components)
				{
					component.destroyed = true;
				}
			}
		}

		public static void DontDestroyOnLoad (Object target)
		{
			((GameObject)target).kept = true;
		}

		public static Object[] FindObjectsOfType (Type type)
		{
			return GameObject.Scripts().FindAll(c => type.IsInstanceOfType(c)).ToArray();
		}
	}

	public class GameObject : Object {
		internal static List<GameObject> all = new List<GameObject>();
		/// <summary>
		/// Fills a component's fields as a scene file would, before its Awake; set by the start.
		/// </summary>
		public static Action<Component> inspector;
		internal List<Component> components = new List<Component>();
		internal bool kept;

		public GameObject (string name)
		{
			this.name = name;
			all.Add(this);
		}

		public AudioSource audio
		{
			get { return (AudioSource)components.Find(c => c is AudioSource); }
		}

		public static GameObject Find (string name)
		{
			return all.Find(g => g.name == name);
		}

		public Component AddComponent (Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			if (inspector != null)
			{
				inspector(component);
			}
			component.Message("Awake", null);
			return component;
		}

		public void SendMessage (string methodName)
		{
			SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
		}

		public void SendMessage (string methodName, object value)
		{
			SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
		}

		public void SendMessage (string methodName, SendMessageOptions options)
		{
			SendMessage(methodName, null, options);
		}

		public void SendMessage (string methodName, object value, SendMessageOptions options)
		{
			bool received = false;
			foreach (Component component in components.ToArray())
			{
				received |= component.Message(methodName, value);
			}
			if (!received && options == SendMessageOptions.RequireReceiver)
			{
				Console.Error.WriteLine("SendMessage " + methodName + " has no receiver on " + name);
			}
		}

		// Every live component, in the order of the objects and of their components.
		internal static List<Component> Scripts ()
		{
			List<Component> scripts = new List<Component>();
			foreach (GameObject gameObject in all)
			{
				scripts.AddRange(gameObject.components);
			}
			return scripts.FindAll(c => !c.destroyed);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		internal bool started;

		public AudioSource audio
		{
			get { return gameObject.audio; }
		}

		// Calls this script's method of that name, whatever its access and static or not; an
		// exception it throws is logged and the frame goes on. False when there is no such method.
		internal bool Message (string methodName, object value)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
			if (method == null || destroyed)
			{
				return false;
			}
			try
			{
				method.Invoke(method.IsStatic ? null : this, method.GetParameters().Length == 0 ? null : new object[] { value });
			}
			catch (TargetInvocationException e)
			{
				Console.Error.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message + " in " + GetType().Name + "." + methodName);
			}
			return true;
		}
	}

	public class MonoBehaviour : Component {
		public static void print (object message)
		{
			Console.Error.WriteLine(message);
		}
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Component {
		AudioClip current;

		public AudioClip clip
		{
			get { return current; }
			set
			{
				current = value;
				Console.WriteLine("clip " + gameObject.name + " " + value.name);
			}
		}

		public void PlayOneShot (AudioClip clip)
		{
			Console.WriteLine("sound " + gameObject.name + " " + clip.name);
		}
	}
}
