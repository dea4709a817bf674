// Stand-in for Unity's MonoBehaviour: coroutines, Invoke by name and print.
using System.Collections;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return EngineLoop.StartCoroutine(this, routine);
		}

		/// <summary>Calls the named method (private ones too) after delay seconds of scaled game time.</summary>
		public void Invoke(string methodName, float time)
		{
			EngineLoop.Invoke(this, methodName, time);
		}

		public void CancelInvoke()
		{
			EngineLoop.CancelInvoke(this);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}
}
