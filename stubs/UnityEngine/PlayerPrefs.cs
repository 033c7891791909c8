// Stand-in for the Unity engine: saved settings and progress. Not Unity's code. Int and float
// values are kept apart under the same key; Save writes them to a plain file, one line each, at
// the path in the environment variable PLAYERPREFS_FILE (PlayerPrefs.txt in the working folder by
// default), and the first use reads it back.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static Dictionary<string, int> ints;
		static Dictionary<string, float> floats;

		static string FilePath { get { return Environment.GetEnvironmentVariable("PLAYERPREFS_FILE") ?? "PlayerPrefs.txt"; } }

		static void Load()
		{
			if (ints != null) return;
			ints = new Dictionary<string, int>();
			floats = new Dictionary<string, float>();
			if (!File.Exists(FilePath)) return;
			foreach (string line in File.ReadAllLines(FilePath))
			{
				string[] parts = line.Split('\t');
				if (parts[0] == "int") ints[parts[1]] = int.Parse(parts[2], CultureInfo.InvariantCulture);
				if (parts[0] == "float") floats[parts[1]] = float.Parse(parts[2], CultureInfo.InvariantCulture);
			}
		}

		public static int GetInt(string key, int defaultValue = 0)
		{
			Load();
			int value;
			return ints.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetInt(string key, int value) { Load(); ints[key] = value; }

		public static float GetFloat(string key, float defaultValue = 0)
		{
			Load();
			float value;
			return floats.TryGetValue(key, out value) ? value : defaultValue;
		}

		public static void SetFloat(string key, float value) { Load(); floats[key] = value; }

		public static void DeleteAll() { Load(); ints.Clear(); floats.Clear(); }

		public static void Save()
		{
			Load();
			File.WriteAllLines(FilePath, ints.Select(p => "int\t" + p.Key + "\t" + p.Value.ToString(CultureInfo.InvariantCulture))
				.Concat(floats.Select(p => "float\t" + p.Key + "\t" + p.Value.ToString("R", CultureInfo.InvariantCulture))));
		}
	}
}
