// Stand-in for Unity's Animation: whether it plays, and how often it was started.
namespace UnityEngine
{
	public class Animation : Behaviour
	{
		public bool isPlaying;
		public int playCount;

		public void Play()
		{
			isPlaying = true;
			playCount++;
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}
}
