// Stand-in for Unity's HideInInspector attribute.
namespace UnityEngine
{
	public sealed class HideInInspector : System.Attribute
	{
	}
}
