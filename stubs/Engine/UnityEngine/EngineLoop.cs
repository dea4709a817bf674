// The engine stand-in's frame runner (its own API, for the host and the tests): Unity's lifecycle
// order, coroutines, Invoke, deferred Destroy and scene loading.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class EngineLoop
	{
		/// <summary>Unscaled seconds that one frame lasts.</summary>
		private const float frameTime = 1f / 30f;
		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static bool building;
		private static readonly List<Coroutine> coroutines = new List<Coroutine>();
		private static readonly List<(MonoBehaviour owner, string method, float due)> invokes = new List<(MonoBehaviour, string, float)>();
		private static readonly List<Object> toDestroy = new List<Object>();
		private static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();

		/// <summary>Runs one frame: start, fixed update, update, coroutines, due invokes, the GUI pass, then destroys and scene loads.</summary>
		public static void Frame()
		{
			SceneManager.LoadPending();
			Time.Advance(frameTime);
			List<Behaviour> live = LiveBehaviours();
			foreach (Behaviour b in live)
			{
				if (!b.started && IsLive(b))
				{
					b.started = true;
					Call(b, "Start");
				}
			}
			// Unity runs FixedUpdate zero or more times a frame on its own fixed step; this stub
			// runs it exactly once each frame.
			Each(live, "FixedUpdate");
			Each(live, "Update");
			foreach (Coroutine c in coroutines.ToArray())
			{
				StepCoroutine(c);
			}
			coroutines.RemoveAll(c => c.done);
			RunInvokes();
			GUI.BeginPass();
			Each(LiveBehaviours(), "OnGUI");
			GUI.EndPass();
			SceneManager.UpdateAsync();
			DestroyDue();
			SceneManager.LoadPending();
			Input.EndFrame();
		}

		/// <summary>Runs frames until the given unscaled seconds have passed.</summary>
		public static void Run(float seconds)
		{
			int n = Math.Max(1, (int)Math.Ceiling(seconds / frameTime - 0.0001));
			for (int i = 0; i < n; i++)
			{
				Frame();
			}
		}

		/// <summary>Drops every object, coroutine, invoke and scene, and sets the clock back, as a new run of the program.</summary>
		public static void Reset()
		{
			foreach (GameObject go in objects.ToArray())
			{
				go.destroyed = true;
				go.components.ForEach(c => c.destroyed = true);
			}
			objects.Clear();
			coroutines.Clear();
			invokes.Clear();
			toDestroy.Clear();
			building = false;
			SceneManager.ResetScenes();
			Application.quitRequested = false;
			Time.ResetClock();
			Input.EndFrame();
		}

		private static List<Behaviour> LiveBehaviours()
		{
			List<Behaviour> list = new List<Behaviour>();
			foreach (GameObject go in objects.ToArray())
			{
				if (go.activeInHierarchy)
				{
					foreach (Component c in go.components.ToArray())
					{
						if (c is Behaviour b && b.awoken)
						{
							list.Add(b);
						}
					}
				}
			}
			return list;
		}

		private static bool IsLive(Behaviour b)
		{
			return b && b.gameObject.activeInHierarchy;
		}

		private static void Each(List<Behaviour> list, string method)
		{
			foreach (Behaviour b in list)
			{
				if (b.started && IsLive(b))
				{
					Call(b, method);
				}
			}
		}

		internal static void Wake(Component c)
		{
			if (c is Behaviour b && !b.awoken)
			{
				b.awoken = true;
				Call(b, "Awake");
				if (b.gameObject.activeInHierarchy)
				{
					Call(b, "OnEnable");
				}
			}
		}

		/// <summary>Awake/OnEnable down a hierarchy that just became active.</summary>
		internal static void ActivationChanged(GameObject go, bool nowActive)
		{
			// Only activation is handled here: a hierarchy going inactive gets no OnDisable,
			// unlike Unity, which calls it.
			if (building || !nowActive)
			{
				return;
			}
			foreach (Component c in go.components.ToArray())
			{
				if (c is Behaviour b)
				{
					if (!b.awoken)
					{
						Wake(b);
					}
					else
					{
						Call(b, "OnEnable");
					}
				}
			}
			foreach (Transform child in go.transform.children.ToArray())
			{
				if (child.gameObject.activeSelf)
				{
					ActivationChanged(child.gameObject, nowActive);
				}
			}
		}

		/// <summary>Wakes what a scene builder made, in the order it was made.</summary>
		internal static void WakeAll()
		{
			foreach (GameObject go in objects.ToArray())
			{
				if (go.transform.parent == null && go.activeInHierarchy)
				{
					ActivationChanged(go, true);
				}
			}
		}

		private static MethodInfo Find(Type type, string name, int args)
		{
			if (methods.TryGetValue((type, name, args), out MethodInfo found))
			{
				return found;
			}
			for (Type t = type; t != null && t != typeof(Behaviour); t = t.BaseType)
			{
				found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(m => m.Name == name && m.GetParameters().Length == args);
				if (found != null)
				{
					break;
				}
			}
			methods[(type, name, args)] = found;
			return found;
		}

		/// <summary>Calls a script's method by name, private ones too; an exception in it is logged as Unity does.</summary>
		internal static object Call(Behaviour b, string name, params object[] args)
		{
			MethodInfo m = Find(b.GetType(), name, args.Length);
			if (m == null)
			{
				return null;
			}
			try
			{
				return m.Invoke(b, args);
			}
			catch (TargetInvocationException e)
			{
				Debug.LogError(e.InnerException);
				return null;
			}
		}

		/// <summary>SendMessage: a method of that name taking the value, or taking nothing.</summary>
		internal static void CallMessage(Behaviour b, string name, object value)
		{
			CallMessageMethod(b, name, value);
		}

		private static object CallMessageMethod(Behaviour b, string name, object value)
		{
			MethodInfo m = value == null ? null : Find(b.GetType(), name, 1);
			if (m != null)
			{
				Type p = m.GetParameters()[0].ParameterType;
				// Unity's SendMessage passes the value unchanged; this stub parses a string into
				// the method's enum or other parameter type.
				if (value is string s && p != typeof(string) && p != typeof(object))
				{
					value = p.IsEnum ? Enum.Parse(p, s) : Convert.ChangeType(s, p, System.Globalization.CultureInfo.InvariantCulture);
				}
				return Call(b, name, value);
			}
			if (Find(b.GetType(), name, 0) != null)
			{
				return Call(b, name);
			}
			return null;
		}

		internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
		{
			Coroutine c = new Coroutine();
			c.owner = owner;
			c.routine = routine;
			Advance(c);
			if (!c.done)
			{
				coroutines.Add(c);
			}
			return c;
		}

		private static void StepCoroutine(Coroutine c)
		{
			if (c.done)
			{
				return;
			}
			if (!c.owner || !c.owner.gameObject.activeInHierarchy)
			{
				c.done = true;
				return;
			}
			object w = c.waitFor;
			bool ready = w is WaitForSeconds ? Time.time >= c.resumeAt
				: w is WWW www ? www.isDone
				: w is AsyncOperation op ? op.isDone
				: true;
			if (ready)
			{
				Advance(c);
			}
		}

		private static void Advance(Coroutine c)
		{
			bool more;
			try
			{
				more = c.routine.MoveNext();
			}
			catch (Exception ex)
			{
				Debug.LogError(ex);
				c.done = true;
				return;
			}
			if (!more)
			{
				c.done = true;
				return;
			}
			c.waitFor = c.routine.Current;
			if (c.waitFor is WaitForSeconds wait)
			{
				c.resumeAt = Time.time + wait.seconds;
			}
		}

		internal static void Invoke(MonoBehaviour owner, string method, float delay)
		{
			invokes.Add((owner, method, Time.time + delay));
		}

		internal static void CancelInvoke(MonoBehaviour owner)
		{
			invokes.RemoveAll(i => i.owner == owner);
		}

		private static void RunInvokes()
		{
			foreach (var i in invokes.Where(i => i.due <= Time.time).ToArray())
			{
				invokes.Remove(i);
				if (i.owner)
				{
					Call(i.owner, i.method);
				}
			}
		}

		internal static void QueueDestroy(Object obj)
		{
			toDestroy.Add(obj);
		}

		private static void DestroyDue()
		{
			foreach (Object o in toDestroy.ToArray())
			{
				toDestroy.Remove(o);
				DestroyNow(o);
			}
		}

		internal static void DestroyNow(Object obj)
		{
			if (!obj)
			{
				return;
			}
			if (obj is GameObject go)
			{
				foreach (Transform child in go.transform.children.ToArray())
				{
					DestroyNow(child.gameObject);
				}
				foreach (Component c in go.components.ToArray())
				{
					DestroyComponent(c);
				}
				go.transform.m_parent?.children.Remove(go.transform);
				objects.Remove(go);
			}
			else if (obj is Component comp && !(obj is Transform))
			{
				DestroyComponent(comp);
				comp.gameObject.components.Remove(comp);
			}
			obj.destroyed = true;
			obj.OnDestroyed();
		}

		private static void DestroyComponent(Component c)
		{
			if (c is Behaviour b && b.awoken)
			{
				// Unity calls OnDisable before OnDestroy on an enabled script; this stub calls
				// only OnDestroy.
				Call(b, "OnDestroy");
			}
			c.destroyed = true;
		}
	}
}
