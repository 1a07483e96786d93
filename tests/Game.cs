using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in's state is shared, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the engine's part as the example does, on the example's own scenes.</summary>
static class Game
{
	static Game() => Scenes.Register();

	/// <summary>Saves only the given prefs, builds the scene and runs its first frame; returns what is printed.</summary>
	public static StringWriter Start(string scene, params (string key, object value)[] prefs)
	{
		PlayerPrefs.DeleteAll();
		foreach (var (key, value) in prefs)
			if (value is float number)
				PlayerPrefs.SetFloat(key, number);
			else
				PlayerPrefs.SetInt(key, (int)value);
		var output = new StringWriter();
		Console.SetOut(output);
		Engine.Load(scene);
		Engine.Frame();
		return output;
	}

	public static void Click(float x, float y) => Engine.Frame(new Vector2(x, y));

	public static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
			Engine.Frame();
	}

	public static bool Drawn(string text) => Engine.Controls.Any(c => c.text == text);

	public static bool ButtonAt(float x, float y) => Engine.Controls.Any(c => c.kind == "Button" && c.rect.Contains(new Vector2(x, y)));

	public static T Script<T>(string name) => GameObject.Find(name).GetComponent<T>();

	public static AudioSource[] Sounds(string name) => GameObject.Find(name).GetComponents<AudioSource>();

	public static void Send(string name, string message) => GameObject.Find(name).SendMessage(message);

	public static void Enter(string trigger, string car) => Engine.Enter(GameObject.Find(trigger), GameObject.Find(car));
}
