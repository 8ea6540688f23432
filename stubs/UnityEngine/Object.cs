// A plain stand-in for the Unity engine's object model, which is not rebuilt here: only the members
// that the game's scripts and the start call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static void Destroy(Object obj)
		{
			obj.destroyed = true;
			Engine.scene.Remove(obj as GameObject);
		}

		/// <summary>
		/// A clone of the original's components with their field values, placed in the scene.
		/// </summary>
		public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject clone = new GameObject(original.name + "(Clone)") { tag = original.tag };
			clone.SetActive(original.activeSelf);
			foreach (Component component in original.components.Where(c => !(c is Transform)))
			{
				clone.Attach((Component)component.MemberwiseClone());
			}
			clone.transform.position = position;
			return clone;
		}

		public static T[] FindObjectsOfType<T>() where T : Component
		{
			return Engine.Active().SelectMany(o => o.components.OfType<T>()).ToArray();
		}

		internal virtual bool IsDestroyed()
		{
			return destroyed;
		}

		public static implicit operator bool(Object obj)
		{
			return obj != null && !obj.IsDestroyed();
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public bool CompareTag(string tag)
		{
			return gameObject.tag == tag;
		}

		internal override bool IsDestroyed()
		{
			return destroyed || gameObject.destroyed;
		}
	}

	public class Collider : Component
	{
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		/// <summary>
		/// Calls the named method, private or not, with the value if one is given; false when there is none.
		/// </summary>
		internal bool Call(string method, object value = null)
		{
			object[] args = value == null ? new object[0] : new[] { value };
			MethodInfo found = GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.FirstOrDefault(m => m.Name == method && m.GetParameters().Length == args.Length);
			found?.Invoke(this, args);
			return found != null;
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 eulerAngles;

		public void Rotate(Vector3 eulers)
		{
			eulerAngles = eulerAngles + eulers;
		}

		public void Rotate(Vector3 axis, float angle)
		{
			Rotate(axis * angle);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform { get; private set; }
		public bool activeSelf { get; private set; } = true;
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public static GameObject Find(string name)
		{
			return Engine.Active().FirstOrDefault(o => o.name == name);
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			return (T)Attach(new T());
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		internal Component Attach(Component component)
		{
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		/// <summary>
		/// Calls the method on every behaviour of this object, as NGUI's buttons and the physics engine do.
		/// </summary>
		public void SendMessage(string methodName, object value = null)
		{
			bool received = false;
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
			{
				received |= behaviour.Call(methodName, value);
			}
			if (!received)
			{
				Console.WriteLine("SendMessage " + methodName + " has no receiver!");
			}
		}
	}
}
