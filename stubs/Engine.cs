// Stand-in for the Unity engine's player loop, scene loading and small services (Application,
// Time, Screen, Debug, Handheld), which can't run here. Engine itself is no engine type: it is
// what the example and the tests use to play the engine's part.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<GameObject> objects = new List<GameObject>();
		static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static string pendingLevel;

		/// <summary>The controls that the last frame drew, with what later GUI calls drew.</summary>
		public static IReadOnlyList<GUIControl> Controls => GUI.controls;

		public static void Register(string scene, Action build) => scenes[scene] = build;

		public static bool HasScene(string scene) => scene != null && scenes.ContainsKey(scene);

		/// <summary>The scene's objects go and the scene registered under that name is built.</summary>
		public static void Load(string scene)
		{
			objects.Clear();
			Application.loadedLevelName = scene;
			scenes[scene]();
		}

		/// <summary>
		/// One frame: Start on every component that has not started, then every Update, then every
		/// OnGUI; a level asked for meanwhile is loaded after it. A click stays until a button takes
		/// it or the next frame starts.
		/// </summary>
		public static void Frame(Vector2? click = null)
		{
			GUI.click = click;
			GUI.controls.Clear();
			var components = objects.SelectMany(o => o.components).ToArray();
			foreach (var component in components.Where(c => !c.started))
			{
				component.started = true;
				Call(component, "Start");
			}
			foreach (var component in components)
				Call(component, "Update");
			foreach (var component in components)
			{
				GUI.matrix = Matrix4x4.identity;
				GUI.skin = null;
				Call(component, "OnGUI");
			}
			Time.time += Time.deltaTime;
			if (pendingLevel != null)
			{
				Load(pendingLevel);
				pendingLevel = null;
			}
		}

		/// <summary>other's collider enters trigger, as physics reports it.</summary>
		public static void Enter(GameObject trigger, GameObject other)
		{
			var collider = other.GetComponent<Collider>();
			foreach (var component in trigger.components.ToArray())
				Call(component, "OnTriggerEnter", collider);
		}

		/// <summary>Calls the method if the component has it; an exception is printed, as the engine does.</summary>
		internal static bool Call(Component component, string method, object value = null)
		{
			var found = component.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (found == null)
				return false;
			try
			{
				found.Invoke(component, found.GetParameters().Length == 0 ? null : new[] { value });
			}
			catch (TargetInvocationException e)
			{
				Debug.Log(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
			}
			return true;
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		/// <summary>Takes effect after the current frame.</summary>
		public static void LoadLevel(string name)
		{
			if (Engine.HasScene(name))
				Engine.pendingLevel = name;
			else
				Debug.Log("Level '" + name + "' couldn't be loaded because it has not been added to the build settings.");
		}

		public static float GetStreamProgressForLevel(string name) => Engine.HasScene(name) ? 1 : 0;

		public static void OpenURL(string url) => Debug.Log("OpenURL " + url);
	}

	public static class Time
	{
		public static float deltaTime => 1f / 60;
		public static float time { get; internal set; }
	}

	public static class Screen
	{
		public static int width { get; set; } = 1024;
		public static int height { get; set; } = 768;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	/// <summary>There is no device: the activity indicator only prints.</summary>
	public static class Handheld
	{
		public static void SetActivityIndicatorStyle(AndroidActivityIndicatorStyle style) => Debug.Log("Activity indicator style " + style + " (no device)");
		public static void StartActivityIndicator() => Debug.Log("Activity indicator started (no device)");
		public static void StopActivityIndicator() => Debug.Log("Activity indicator stopped (no device)");
	}

	public enum AndroidActivityIndicatorStyle { Small }

	public class WaitForSeconds
	{
		public WaitForSeconds(float seconds) { }
	}

	public class HideInInspector : Attribute { }
}
