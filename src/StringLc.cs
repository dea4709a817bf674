using System;

/// <summary>
/// Format strings; {0} takes the number.
/// </summary>
public class StringLc
{
	public const String WatchVideo = "Watch {0} Videos";
	public const String NowPrice = "Now {0}";
}
