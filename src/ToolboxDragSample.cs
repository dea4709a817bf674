using UnityEngine;

/// <summary>
/// Inherits everything from SampleBase and adds no members.
/// </summary>
public class ToolboxDragSample : SampleBase {

	// This sample doesn't use any code! Instead, it uses various Toolbox script components

}
