// Stand-in for PreviewLabs.PlayerPrefs: values kept in memory and written by Flush to
// PlayerPrefs.txt under Application.persistentDataPath, where the next run reads them back.
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;

namespace PreviewLabs
{
	public static class PlayerPrefs
	{
		private static readonly Dictionary<string, string> values = new Dictionary<string, string>();
		private static string loadedFrom;

		private static string FilePath
		{
			get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); }
		}

		/// <summary>Forgets what was not flushed and reads the file anew, as a new run of the program does.</summary>
		public static void Reload()
		{
			values.Clear();
			loadedFrom = FilePath;
			if (File.Exists(loadedFrom))
			{
				foreach (string line in File.ReadAllLines(loadedFrom))
				{
					int tab = line.IndexOf('\t');
					if (tab > 0)
					{
						values[line.Substring(0, tab)] = line.Substring(tab + 1);
					}
				}
			}
		}

		private static Dictionary<string, string> Values()
		{
			if (loadedFrom != FilePath)
			{
				Reload();
			}
			return values;
		}

		public static void Flush()
		{
			List<string> lines = new List<string>();
			foreach (var kv in Values())
			{
				lines.Add(kv.Key + "\t" + kv.Value);
			}
			File.WriteAllLines(FilePath, lines);
		}

		public static int GetInt(string key, int defaultValue)
		{
			return Values().TryGetValue(key, out string v) && int.TryParse(v, NumberStyles.Integer, CultureInfo.InvariantCulture, out int i) ? i : defaultValue;
		}

		public static void SetInt(string key, int value)
		{
			Values()[key] = value.ToString(CultureInfo.InvariantCulture);
		}

		public static float GetFloat(string key, float defaultValue)
		{
			return Values().TryGetValue(key, out string v) && float.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out float f) ? f : defaultValue;
		}

		public static void SetFloat(string key, float value)
		{
			Values()[key] = value.ToString("R", CultureInfo.InvariantCulture);
		}

		public static bool GetBool(string key, bool defaultValue)
		{
			return Values().TryGetValue(key, out string v) && bool.TryParse(v, out bool b) ? b : defaultValue;
		}

		public static void SetBool(string key, bool value)
		{
			Values()[key] = value.ToString();
		}
	}
}
