// Stand-in for Unity's Coroutine: a running IEnumerator and what it waits for.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Coroutine : YieldInstruction
	{
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal MonoBehaviour owner;
		internal object waitFor;
		internal float resumeAt;
		internal bool done;
	}
}
