// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component,
// MonoBehaviour, Transform, Collider, Renderer), which can't run here: objects hold components,
// and SendMessage calls a method by name on each of them, as the engine does.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		/// <summary>The first component of the type in the current scene, or null.</summary>
		public static Object FindObjectOfType(Type type)
		{
			return Engine.objects.SelectMany(o => o.components).FirstOrDefault(type.IsInstanceOfType);
		}
	}

	public class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public readonly Transform transform;

		/// <summary>The new object joins the current scene.</summary>
		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.FirstOrDefault(o => o.name == name);
		}

		public Component AddComponent(Type type)
		{
			var component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public T[] GetComponents<T>() => components.OfType<T>().ToArray();

		/// <summary>Calls the method of that name, public or not, on every component.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			bool received = false;
			foreach (var component in components.ToArray())
				received |= Engine.Call(component, methodName, value);
			if (!received)
				Debug.Log("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		internal bool started;
		public Transform transform => gameObject.transform;
		public override string name { get => gameObject.name; set => gameObject.name = value; }
		public T GetComponent<T>() => gameObject.GetComponent<T>();
		public bool CompareTag(string tag) => gameObject.tag == tag;
		public void SendMessage(string methodName, object value = null) => gameObject.SendMessage(methodName, value);
	}

	public class MonoBehaviour : Component { }

	public class Collider : Component { }

	public class Renderer : Component
	{
		public Material material;
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;

		/// <summary>Turns position and rotation by angle degrees about the axis through point.</summary>
		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			var turn = Quaternion.AngleAxis(angle, axis);
			position = point + turn * (position - point);
			rotation = turn * rotation;
		}
	}
}
