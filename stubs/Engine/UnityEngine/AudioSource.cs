// Stand-in for Unity's AudioSource: plays nothing aloud, but records what it was asked to play.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public bool loop;
		public bool playOnAwake = true;
		public float volume = 1f;
		/// <summary>Every clip played, in order.</summary>
		public readonly List<AudioClip> played = new List<AudioClip>();

		public void Play()
		{
			played.Add(clip);
		}

		public void PlayOneShot(AudioClip c)
		{
			played.Add(c);
		}
	}
}
