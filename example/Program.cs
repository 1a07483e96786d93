using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

// Plays the engine's part: builds the scene named on the command line (MainMenu unless named), then
// runs the commands read from standard input, one a line, and saves PlayerPrefs at the end.
Scenes.Register();
string scene = args.Length > 0 ? args[0] : "MainMenu";
// An unknown scene ends the run with exit code 1 before any frame runs, so PlayerPrefs are not
// saved.
if (!Engine.HasScene(scene))
{
	Console.WriteLine("No scene named '" + scene + "'");
	return 1;
}
Engine.Load(scene);
string line;
while ((line = Console.ReadLine()) != null)
{
	// Empty entries are dropped, so runs of spaces don't make empty words; names with spaces are
	// joined back from the words further on.
	var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
	if (words.Length == 0 || words[0].StartsWith("#"))
		continue;
	var rest = string.Join(" ", words.Skip(1));
	try
	{
		switch (words[0])
		{
			case "click":
				Engine.Frame(new Vector2(Number(words[1]), Number(words[2])));
				break;
			case "frames":
				// A count of zero or less runs no frame.
				for (int i = int.Parse(words[1]); i > 0; i--)
					Engine.Frame();
				break;
			case "enter":
				// Word 1 is the trigger and the rest name the entering object; "enter 1-110 Player
				// Car" enters each checkpoint named 1 to 110 in turn.
				var other = Find(string.Join(" ", words.Skip(2)));
				var range = words[1].Split('-');
				if (range.Length == 2)
					for (int i = int.Parse(range[0]); i <= int.Parse(range[1]); i++)
						Engine.Enter(Find(i.ToString()), other);
				else
					Engine.Enter(Find(words[1]), other);
				break;
			case "send":
				object value = null;
				// A last word that parses as a number is taken as the argument only when there are
				// four or more words, so "send Store 5" sends the message "5"; "3" becomes an int
				// and "2.5" a float.
				if (words.Length > 3 && float.TryParse(words[^1], NumberStyles.Float, CultureInfo.InvariantCulture, out var number))
				{
					value = int.TryParse(words[^1], out var whole) ? whole : (object)number;
					words = words[..^1];
				}
				Find(string.Join(" ", words[1..^1])).SendMessage(words[^1], value);
				break;
			case "inspect":
				foreach (var component in Find(rest).GetComponents<Component>())
				{
					var type = component.GetType();
					Console.WriteLine(type.Name + ":");
					// Static fields are listed too, so shared counters show; DeclaredOnly keeps
					// inherited properties such as name and transform out.
					foreach (var field in type.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static))
						Console.WriteLine("  " + field.Name + " = " + Show(field.GetValue(component)));
					foreach (var property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
						Console.WriteLine("  " + property.Name + " = " + Show(property.GetValue(component)));
				}
				break;
			case "show":
				foreach (var control in Engine.Controls)
					Console.WriteLine(control);
				break;
			case "screen":
				Screen.width = int.Parse(words[1]);
				Screen.height = int.Parse(words[2]);
				break;
			default:
				Console.WriteLine("Unknown command: " + line);
				break;
		}
	}
	catch (Exception e)
	{
		// Missing words, bad numbers and unknown names all land here, and only that line is lost.
		Console.WriteLine("Error in '" + line + "': " + e.Message);
	}
}
PlayerPrefs.Save();
return 0;

static float Number(string text) => float.Parse(text, CultureInfo.InvariantCulture);

static GameObject Find(string name) => GameObject.Find(name) ?? throw new ArgumentException("no object named '" + name + "'");

// An array shows its element type and length, such as "Transform[110]"; numbers use the invariant
// culture.
static string Show(object value) => value switch
{
	null => "null",
	Array array => array.GetType().GetElementType().Name + "[" + array.Length + "]",
	UnityEngine.Object named => named.name,
	IFormattable number => number.ToString(null, CultureInfo.InvariantCulture),
	_ => value.ToString(),
};
