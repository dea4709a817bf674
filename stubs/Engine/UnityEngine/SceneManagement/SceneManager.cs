// Stand-in for Unity's SceneManager, with the scene registry (its own API): the host registers a
// builder for each build index and name, and loading destroys the old scene's objects and builds the new one.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		private static readonly Dictionary<int, (string name, Action build)> scenes = new Dictionary<int, (string, Action)>();
		private static int active = -1;
		private static int pending = -1;
		private static AsyncOperation loading;

		public static void Register(int buildIndex, string name, Action build)
		{
			scenes[buildIndex] = (name, build);
		}

		public static Scene GetActiveScene()
		{
			return new Scene { buildIndex = active };
		}

		/// <summary>Loads at the end of this frame (or at the start of the next one when called between frames).</summary>
		public static void LoadScene(int buildIndex)
		{
			if (!scenes.ContainsKey(buildIndex))
			{
				throw new ArgumentException("Scene with build index " + buildIndex + " is not registered");
			}
			pending = buildIndex;
		}

		public static void LoadScene(string name)
		{
			LoadScene(IndexOf(name));
		}

		internal static AsyncOperation LoadSceneAsync(string name)
		{
			loading = new AsyncOperation { buildIndex = IndexOf(name) };
			return loading;
		}

		private static int IndexOf(string name)
		{
			foreach (var s in scenes)
			{
				if (s.Value.name == name)
				{
					return s.Key;
				}
			}
			throw new ArgumentException("Scene '" + name + "' is not registered");
		}

		internal static void UpdateAsync()
		{
			if (loading == null)
			{
				return;
			}
			loading.progress = Math.Min(0.9f, loading.progress + 0.3f);
			if (loading.progress >= 0.9f && loading.allowSceneActivation)
			{
				pending = loading.buildIndex;
			}
		}

		internal static void LoadPending()
		{
			if (pending < 0)
			{
				return;
			}
			int index = pending;
			pending = -1;
			foreach (GameObject go in EngineLoop.objects.Where(o => o.transform.parent == null).ToArray())
			{
				EngineLoop.DestroyNow(go);
			}
			active = index;
			EngineLoop.building = true;
			try
			{
				scenes[index].build();
			}
			finally
			{
				EngineLoop.building = false;
			}
			if (loading != null && loading.buildIndex == index)
			{
				loading.progress = 1f;
				loading.isDone = true;
				loading = null;
			}
			EngineLoop.WakeAll();
		}

		internal static void ResetScenes()
		{
			active = -1;
			pending = -1;
			loading = null;
		}
	}
}
