// Stand-in for Unity's Resources: Load reads the files in the Resources folder beside the program.
using System;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Resources
	{
		public static Object Load(string path, Type systemTypeInstance)
		{
			string dir = Path.Combine(AppContext.BaseDirectory, "Resources");
			string file = Directory.Exists(dir) ? Directory.GetFiles(dir).FirstOrDefault(f => Path.GetFileNameWithoutExtension(f) == path) : null;
			if (file == null)
			{
				return null;
			}
			return new TextAsset { name = path, text = File.ReadAllText(file) };
		}
	}
}
