/*
 * Shortens every child tween's duration as the current progress bar fills.
 */
using UnityEngine;

public class Tutorial5 : MonoBehaviour {

    public void SetDurationToCurrentProgress()
    {
        UITweener[] tweenComps = GetComponentsInChildren<UITweener>();
        foreach (UITweener tween in tweenComps)
        {
            // A progress of 0 gives 2 s, 0.5 gives 1.25 s, and 1 gives 0.5 s.
            tween.duration = Mathf.Lerp(2.0f, 0.5f, UIProgressBar.current.value);
        }
    }
}
