/*
 * Plays a gun's shot, magazine and bolt sounds through two AudioSources added in Awake. The second
 * source only plays the shot clip, while the first is reassigned to the clip-out, clip-in or bolt
 * clip in turn. Every sound is skipped while GameR.bSound is off.
 */
using UnityEngine;

public class Trg42SoundController : MonoBehaviour {
	
	public AudioClip Shoot;
	private AudioSource gunAudio;
	private AudioSource gunAudio2;
	public AudioClip clipin;
	public AudioClip clipout;
	public AudioClip boltpull;
	
	
	void Awake () 
	{
		
		// Add an AudioSource component and set up some defaults
		gunAudio = gameObject.AddComponent<AudioSource>();
		gunAudio.loop = false;
		gunAudio.playOnAwake = false;
		gunAudio.clip = Shoot;
		gunAudio.volume = 1;
		
		gunAudio2 = gameObject.AddComponent<AudioSource>();
		gunAudio2.loop = false;
		gunAudio2.playOnAwake = false;
		gunAudio2.clip = Shoot;
		gunAudio2.volume = 1;
		
		
		gunAudio2.clip = Shoot;
		
	}
	
	void Update () {
	
	}
	
	public void ShootSound()
	{
		if(!GameR.bSound)
			return;
		
		
		gunAudio2.Play ();
		// The bolt sound follows 0.6 s after the shot and, because it shares gunAudio with the
		// reload clips, it replaces any of them still playing.
		Invoke("JujiBoltpullSound", 0.6f);
		
		
	}
	
	public void ClipSound()
	{
		if(!GameR.bSound)
			return;
		
		
		
		gunAudio.clip = clipout;
		gunAudio.Play ();
		// The reload chain plays clip out, then clip in 1.4 s later, then the bolt 0.8 s after
		// that, 2.2 s in total, and each step checks the sound setting again.
		Invoke ("ClipInSound", 1.4f);
		
	}
	
	
	public void ClipInSound()
	{
		if(!GameR.bSound)
			return;
		
		
		gunAudio.clip = clipin;
		gunAudio.Play ();
		Invoke("JujiBoltpullSound", 0.8f);
	}
	
	
	public void JujiBoltpullSound()
	{
		if(!GameR.bSound)
			return;
		
		
		gunAudio.clip = boltpull;
		gunAudio.Play ();
	}
	
	
	public void BoltpullSound()
	{
	}
}
