// Stand-in for Unity's Application. Saved data goes to the folder named by the GAME_SAVE_DIR
// environment variable, or "saves" under the working folder.
using System;
using System.IO;

namespace UnityEngine
{
	public static class Application
	{
		/// <summary>Never the Windows editor.</summary>
		public static RuntimePlatform platform
		{
			get { return RuntimePlatform.LinuxPlayer; }
		}
		public static SystemLanguage systemLanguage = SystemLanguage.English;
		private static string m_persistentDataPath;
		/// <summary>Set by Quit; the host stops when it sees it.</summary>
		public static bool quitRequested;
		/// <summary>The last address OpenURL was asked to open.</summary>
		public static string lastOpenedURL;

		public static string persistentDataPath
		{
			get
			{
				if (m_persistentDataPath == null)
				{
					m_persistentDataPath = Path.GetFullPath(Environment.GetEnvironmentVariable("GAME_SAVE_DIR") ?? "saves");
				}
				Directory.CreateDirectory(m_persistentDataPath);
				return m_persistentDataPath;
			}
			set { m_persistentDataPath = value; }
		}

		/// <summary>The player's data folder; files placed beside it land in persistentDataPath.</summary>
		public static string dataPath
		{
			get { return persistentDataPath + "/Data"; }
		}

		public static void Quit()
		{
			quitRequested = true;
			Debug.Log("Application.Quit");
		}

		public static void OpenURL(string url)
		{
			lastOpenedURL = url;
			Debug.Log("OpenURL: " + url);
		}

		public static AsyncOperation LoadLevelAsync(string name)
		{
			return SceneManagement.SceneManager.LoadSceneAsync(name);
		}
	}
}
