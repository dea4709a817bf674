// Stand-in for Unity's Debug: log lines go to the console and are kept for the host and tests to read.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Debug
	{
		/// <summary>The lines logged since a test or the host last cleared it.</summary>
		public static readonly List<string> lines = new List<string>();

		public static void Log(object message)
		{
			Write(message == null ? "Null" : message.ToString());
		}

		public static void LogError(object message)
		{
			Write("Error: " + message);
		}

		private static void Write(string line)
		{
			lines.Add(line);
			Console.WriteLine(line);
		}
	}
}
