using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Runs one typed command against the scene that is loaded, then a few frames. A button's name
/// (or Parent/Name) clicks it as NGUI does; the other commands are listed in Run.
/// </summary>
public static class Commands
{
	/// <summary>
	/// Set by a scene builder to add its own lines to "show".
	/// </summary>
	public static Action<StringBuilder> extraShow;
	/// <summary>
	/// Set by "quit".
	/// </summary>
	public static bool quit;
	/// <summary>
	/// Seconds of frames run after each command.
	/// </summary>
	public const float settle = 0.1f;

	/// <summary>
	/// Runs the command and returns what it prints: "show"'s lines or an error line.
	/// </summary>
	public static string Run(string line)
	{
		string[] w = line.Trim().Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0)
		{
			return "";
		}
		StringBuilder o = new StringBuilder();
		try
		{
			Do(w, line.Trim(), o);
		}
		catch (Exception e)
		{
			o.AppendLine("error: " + e.GetType().Name + ": " + e.Message);
		}
		if (!quit)
		{
			EngineLoop.Run(settle);
		}
		return o.ToString().TrimEnd();
	}

	private static void Do(string[] w, string line, StringBuilder o)
	{
		switch (w[0])
		{
			case "quit":
				quit = true;
				break;
			case "show":
				Show(o);
				break;
			case "send":
				// send OBJECT METHOD [ARG]: the engine turns a text ARG into the parameter's type.
				GameObject target = Pick(Arg(w, 1), null, "object");
				string method = Arg(w, 2);
				// Only the store's paid answer or a watched ad runs these; the host delivers neither.
				if ((target.GetComponent<StoreFps1>() != null && (method == "Pay" || method == "Reward" || method == "Reward2"))
					|| (target.GetComponent<TryGun>() != null && method == "Reward"))
				{
					throw new InvalidOperationException(method + " runs only on a payment or a watched ad, which the host does not deliver");
				}
				target.SendMessage(method, w.Length > 3 ? Rest(line, 3) : null);
				break;
			case "slide":
				Pick(Arg(w, 1), g => g.GetComponent<UISlider>() != null, "slider").GetComponent<UISlider>().value = Number(Arg(w, 2));
				break;
			case "type":
				Pick(Arg(w, 1), g => g.GetComponent<UILabel>() != null, "label").GetComponent<UILabel>().text = w.Length > 2 ? Rest(line, 2) : "";
				break;
			case "press":
			case "release":
				UICamera.Press(Pick(Arg(w, 1), null, "object"), w[0] == "press");
				break;
			case "drag":
				UICamera.Drag(Pick(Arg(w, 1), null, "object"), new Vector2(Number(Arg(w, 2)), Number(Arg(w, 3))));
				break;
			case "key":
				Input.SetKey(Arg(w, 1), true);
				EngineLoop.Frame();
				Input.SetKey(w[1], false);
				EngineLoop.Frame();
				break;
			case "touch":
				// Touches last one frame, so that frame runs now.
				Vector2 at = new Vector2(Number(Arg(w, 1)), Number(Arg(w, 2)));
				TouchPhase phase = (TouchPhase)Enum.Parse(typeof(TouchPhase), Arg(w, 3), true);
				Input.mousePosition = at;
				Input.touches.Add(new Touch { position = at, phase = phase });
				EngineLoop.Frame();
				break;
			case "scene":
				// scene NAME: loads the scene of that name; the frames after the command load it.
				SceneManager.LoadScene(Arg(w, 1));
				break;
			case "point":
				// point X Y: the pointer is at (X, Y): NGUI's last event position in screen pixels, and
				// the same numbers as its last world position (no camera here: one unit a pixel).
				UICamera.lastEventPosition = new Vector2(Number(Arg(w, 1)), Number(Arg(w, 2)));
				UICamera.lastWorldPosition = UICamera.lastEventPosition;
				break;
			case "gui":
				GUI.Click(Number(Arg(w, 1)), Number(Arg(w, 2)));
				break;
			case "wait":
				// Game time; while the game's time is stopped, real time.
				float seconds = Number(Arg(w, 1));
				EngineLoop.Run(Time.timeScale > 0 ? seconds / Time.timeScale : seconds);
				break;
			default:
				if (w.Length > 1)
				{
					throw new ArgumentException("unknown command " + w[0]);
				}
				UICamera.Click(Pick(w[0], g => g.GetComponent<UIButton>() != null, "button"));
				break;
		}
	}

	/// <summary>
	/// state, coins, each active label as path = text and slider as path slider = value, the IMGUI
	/// textures drawn in the last frame, then what the scene adds.
	/// </summary>
	private static void Show(StringBuilder o)
	{
		o.AppendLine("state: " + GameR.gameState);
		o.AppendLine("coins: " + (PlayerRManager.player == null ? "-" : "" + PlayerRManager.player.coins));
		foreach (var (go, path) in Active())
		{
			foreach (UILabel label in go.GetComponents<UILabel>())
			{
				o.AppendLine(path + " = " + (label.text ?? "").Replace("\r", "").Replace("\n", "\\n"));
			}
			foreach (UISlider slider in go.GetComponents<UISlider>())
			{
				o.AppendLine(path + " slider = " + slider.value.ToString(CultureInfo.InvariantCulture));
			}
		}
		foreach (var (rect, texture) in GUI.drawn)
		{
			o.AppendLine("gui: " + (texture == null ? "null" : texture.name) + " " + rect);
		}
		extraShow?.Invoke(o);
	}

	/// <summary>
	/// The active object passing the filter named name, or "Parent/Name" for a Name with an
	/// ancestor Parent: a root of that name first, else the only match.
	/// </summary>
	public static GameObject Pick(string name, Func<GameObject, bool> filter, string kind)
	{
		var found = Active().Where(a => Named(a.path, name) && (filter == null || filter(a.go))).ToList();
		if (found.Count == 0)
		{
			throw new ArgumentException("no active " + kind + " named " + name);
		}
		var root = found.Where(a => a.go.transform.parent == null).ToList();
		if (root.Count == 1 || found.Count == 1)
		{
			return (root.Count == 1 ? root : found)[0].go;
		}
		var hints = found.Select(a => a.path.Split('/')).Select(s => (s.Length > 2 ? s[s.Length - 2] + "/" : "") + s[s.Length - 1]).ToList();
		if (hints.Distinct().Count() < hints.Count)
		{
			hints = found.Select(a => a.path.Split('/')[0] + "/" + a.go.name).ToList();
		}
		throw new ArgumentException(name + " is ambiguous, name one of: " + string.Join(", ", hints));
	}

	/// <summary>
	/// True when the path's last part is the name's last part and the name's other parts are
	/// ancestors on the path, in order.
	/// </summary>
	private static bool Named(string path, string name)
	{
		string[] have = path.Split('/');
		string[] want = name.Split('/');
		if (have[have.Length - 1] != want[want.Length - 1])
		{
			return false;
		}
		int at = 0;
		for (int i = 0; i < have.Length - 1 && at < want.Length - 1; i++)
		{
			if (have[i] == want[at])
			{
				at++;
			}
		}
		return at == want.Length - 1;
	}

	/// <summary>
	/// Every active object under the scene's roots, with its path, in hierarchy order.
	/// </summary>
	public static IEnumerable<(GameObject go, string path)> Active()
	{
		foreach (GameObject root in SceneKit.roots.ToArray())
		{
			if (root && root.activeSelf)
			{
				foreach (var a in Walk(root.transform, root.name))
				{
					yield return a;
				}
			}
		}
	}

	private static IEnumerable<(GameObject, string)> Walk(Transform t, string path)
	{
		yield return (t.gameObject, path);
		foreach (Transform child in t)
		{
			if (child.gameObject.activeSelf)
			{
				foreach (var a in Walk(child, path + "/" + child.name))
				{
					yield return a;
				}
			}
		}
	}

	private static string Arg(string[] w, int i)
	{
		if (i >= w.Length)
		{
			throw new ArgumentException(w[0] + " needs more words");
		}
		return w[i];
	}

	/// <summary>
	/// The line from its word number skip on, spaces kept.
	/// </summary>
	private static string Rest(string line, int skip)
	{
		string rest = line;
		for (int i = 0; i < skip; i++)
		{
			rest = rest.TrimStart();
			int cut = rest.IndexOfAny(new[] { ' ', '\t' });
			rest = cut < 0 ? "" : rest.Substring(cut);
		}
		return rest.Trim();
	}

	private static float Number(string s)
	{
		return float.Parse(s, CultureInfo.InvariantCulture);
	}
}
