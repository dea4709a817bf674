// Stand-in for Unity's UnityEngine.UI namespace, which the game names only in `using` lines.
// Compiled into the game itself: an empty namespace satisfies a `using` only in its own compilation.
namespace UnityEngine.UI
{
}
