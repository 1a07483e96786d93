// Stand-in for the Unity engine's PlayerPrefs, which can't run here: int and float values by key,
// read from PlayerPrefs.txt in the working directory at first use and written there by Save(),
// one "key=value" a line; a float is written with a decimal point.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		const string FileName = "PlayerPrefs.txt";
		static Dictionary<string, object> saved;

		static Dictionary<string, object> Values => saved ??= Read();

		public static int GetInt(string key) => Values.TryGetValue(key, out var value) && value is int number ? number : 0;
		public static float GetFloat(string key) => Values.TryGetValue(key, out var value) && value is float number ? number : 0;
		public static void SetInt(string key, int value) => Values[key] = value;
		public static void SetFloat(string key, float value) => Values[key] = value;
		public static bool HasKey(string key) => Values.ContainsKey(key);
		public static void DeleteAll() => Values.Clear();

		public static void Save()
		{
			File.WriteAllLines(FileName, Values.Select(pair => pair.Key + "=" +
				(pair.Value is float number ? number.ToString("0.0########", CultureInfo.InvariantCulture) : pair.Value)));
		}

		static Dictionary<string, object> Read()
		{
			var values = new Dictionary<string, object>();
			if (!File.Exists(FileName))
				return values;
			foreach (var line in File.ReadAllLines(FileName))
			{
				int split = line.LastIndexOf('=');
				if (split < 0)
					continue;
				string key = line.Substring(0, split), text = line.Substring(split + 1).Trim();
				if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out var whole))
					values[key] = whole;
				else if (float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out var number))
					values[key] = number;
			}
			return values;
		}
	}
}
