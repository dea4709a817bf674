/*
 * Holds the menu's click, bullet-buy and equip clips and plays them through one AudioSource. Awake
 * publishes the instance both in its own static field and in GameR.gameSoundRes.
 */
using UnityEngine;

/// <summary>
/// The menu's sounds, played only while GameR.bSound.
/// </summary>
public class GameSoundResR : MonoBehaviour
{
	public static GameSoundResR gameSoundRes;

	public AudioSource audioSource;
	public AudioClip buttonClick;
	public AudioClip buyBullet;
	public AudioClip equip;

	void Awake()
	{
		gameSoundRes = this;
		GameR.gameSoundRes = this;
	}

	public void ButtonClick()
	{
		Play(buttonClick);
	}

	public void PlayBuyBullet()
	{
		Play(buyBullet);
	}

	public void PlayEquip()
	{
		Play(equip);
	}

	private void Play(AudioClip clip)
	{
		if (!GameR.bSound || audioSource == null)
			return;
		// Each play replaces the source's clip, so a new sound cuts off one still playing.
		audioSource.clip = clip;
		audioSource.Play();
	}
}
