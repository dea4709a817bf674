using UnityEngine;

public class ToolboxOneFingerGestureSample : SampleBase
{

	// This sample doesn't use any code! Instead, it uses various Toolbox script components

	protected override string GetHelpText()
	{
		// The @ prefix makes this a verbatim string, so backslashes are not treated as escapes.
		return @"This sample demonstrates the use of various toolbox scripts to replicate the functionalities of the original sample, with almost no coding required this time around!";
	}

}
