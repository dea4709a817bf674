// Stand-in for NGUI's UITweener: plays from its start to its end over duration seconds of real time.
using UnityEngine;

public abstract class UITweener : MonoBehaviour
{
	public float duration = 1f;
	private float tweenFactor;
	private bool playing;

	public void ResetToBeginning()
	{
		tweenFactor = 0f;
		OnUpdate(0f);
	}

	public void PlayForward()
	{
		playing = true;
	}

	private void Update()
	{
		if (!playing)
		{
			return;
		}
		tweenFactor = duration > 0f ? Mathf.Clamp01(tweenFactor + RealTime.deltaTime / duration) : 1f;
		OnUpdate(tweenFactor);
		playing = tweenFactor < 1f;
	}

	protected abstract void OnUpdate(float factor);
}
