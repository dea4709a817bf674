// Stand-in for FingerGestures' SampleBase: a sample script that shows its help text on the GUI.
using UnityEngine;

public class SampleBase : MonoBehaviour
{
	protected virtual string GetHelpText()
	{
		return "";
	}

	protected virtual void OnGUI()
	{
		GUI.Label(new Rect(10, 10, Screen.width - 20, 60), GetHelpText());
	}
}
