namespace LitJson
{
	/// <summary>
	/// Named by ObjectMetadata beside it; it holds nothing.
	/// </summary>
	internal struct PropertyMetadata
	{
	}
}
