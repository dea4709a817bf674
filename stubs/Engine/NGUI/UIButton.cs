// Stand-in for NGUI's UIButton: current is the button being clicked while its handlers run.
using System;
using System.Collections.Generic;
using UnityEngine;

public class UIButton : MonoBehaviour
{
	public static UIButton current;
	/// <summary>The handlers wired to the button, as NGUI's inspector wires them.</summary>
	public List<Action> onClick = new List<Action>();
}
