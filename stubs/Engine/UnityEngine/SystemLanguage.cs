// Stand-in for Unity's SystemLanguage.
namespace UnityEngine
{
	public enum SystemLanguage
	{
		Chinese,
		English
	}
}
