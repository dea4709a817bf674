using UnityEngine;

/// <summary>
/// The match's sounds, on the "Games" object; each plays only while GameR.bSound is on.
/// </summary>
public class GameSoundResPlayR : MonoBehaviour
{
	public static GameSoundResPlayR gameSoundResPlayR;
	public AudioClip win;
	public AudioClip lost;
	public AudioClip hit;
	public AudioClip niceSound;
	public AudioClip gDie;
	AudioSource audioSource;

	void Awake()
	{
		gameSoundResPlayR = this;
		audioSource = GetComponent<AudioSource>();
		if (!audioSource)
		{
			audioSource = gameObject.AddComponent<AudioSource>();
		}
	}

	public void PlayWin()
	{
		Play(win);
	}

	public void PlayLost()
	{
		Play(lost);
	}

	/// <summary>
	/// An enemy hit but still alive.
	/// </summary>
	public void PlayHit()
	{
		Play(hit);
	}

	/// <summary>
	/// A headshot kill.
	/// </summary>
	public void PlayNiceSound()
	{
		Play(niceSound);
	}

	/// <summary>
	/// A gangster dying.
	/// </summary>
	public void PlayGDie()
	{
		Play(gDie);
	}

	void Play(AudioClip clip)
	{
		if (GameR.bSound)
		{
			audioSource.PlayOneShot(clip);
		}
	}
}
