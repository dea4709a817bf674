// Stand-in for Unity's TextAsset: a text file from the Resources folder.
namespace UnityEngine
{
	public class TextAsset : Object
	{
		public string text;
	}
}
