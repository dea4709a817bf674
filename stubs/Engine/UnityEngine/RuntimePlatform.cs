// Stand-in for Unity's RuntimePlatform.
namespace UnityEngine
{
	public enum RuntimePlatform
	{
		WindowsEditor,
		LinuxPlayer,
		IPhonePlayer,
		Android
	}
}
