/*
 * Runs the pause panel. ShowQPause saves the previous state, switches to PAUSE and shows the
 * panel. 1.2 seconds later, ShowPauseDeleay plays the tween, loads the sliders from GameR and
 * stops time. PauseBtnResponse handles the buttons: Resume restarts time and applies the settings,
 * and Exit starts a held-back async load with a progress bar.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;

public class PauseUI : MonoBehaviour
{
	public static string LScene = "UI2";
	public GameObject qPause;
	private GameState preState;
	public UISlider sensitivity;
	public UISlider smoothSpeedSlider;
	public UILabel sensitivityValue;
	public UILabel smoothSpeedLabel;
	public TweenScale ts;
	public GameObject pauseObj;
	public GameObject pause;
	public static PauseUI pauseUIScript;
	public UISlider slider;
	// Use this for initialization
	void Start()
	{
		pauseUIScript = this;
		qPause.SetActive(false);
	}
	
	// Update is called once per frame
	void Update()
	{
		
	}

	public void ShowPauseDeleay()
	{
		ts.ResetToBeginning();
		ts.PlayForward();
		// Slider and setting map linearly as slider = setting * 0.5 - 0.1, and SensitivityChange
		// reverses this with (slider + 0.1) * 2. For example, a setting of 1.0 sits at 0.4, and a
		// slider range of 0 to 1 covers settings 0.2 to 2.2.
		sensitivity.value = GameR.sensitivityValue * 0.5f - 0.1f;
		sensitivityValue.text = string.Empty + GameR.sensitivityValue;
		smoothSpeedSlider.value = GameR.smoothSpeed * 0.5f - 0.1f;
		smoothSpeedLabel.text = string.Empty + GameR.smoothSpeed;
		pauseObj.SetActive(true);
		pause.SetActive(false);
		slider.gameObject.SetActive(false);
		// Time stops only after the delayed Invoke has fired; Resume and Exit set the time scale
		// back to 1.
		Time.timeScale = 0;
	}

    public void ShowQPause()
    {
		CaldalinSDK.Instance.UnityAd(null);
		preState = GameR.gameState;	
        GameR.SetGameState(GameState.PAUSE);
		qPause.SetActive(true);
		pauseObj.SetActive(false);
		pause.SetActive(true);
        // Invoke counts scaled time, which is still running at this point, so the delay completes.
        Invoke("ShowPauseDeleayAd", 1.2f);
	}

	void ShowPauseDeleayAd()
	{
		ShowPauseDeleay();
    }

	public void SensitivityChange()
	{
		GameR.sensitivityValue = (sensitivity.value + 0.1f) * 2.0f;
		sensitivityValue.text = string.Empty + GameR.sensitivityValue.ToString("0.00");
	}

	public void SmoothSpeedChange()
	{
		GameR.smoothSpeed = (smoothSpeedSlider.value + 0.1f) * 2.0f;
		smoothSpeedLabel.text = string.Empty + GameR.smoothSpeed.ToString("0.00");
	}

	public void PauseBtnResponse()
	{
		if (GameR.gameState == GameState.PROGRESS)
		{
			return;
		}

		string name = BtnClick.btnname;
		if ("Resume".Equals(name))
		{
			Time.timeScale = 1;
			qPause.SetActive(false);
			GameR.SetSensitivityValue(GameR.sensitivityValue);
			GameR.SetSmoothSpeed(GameR.smoothSpeed);
			PlayUI.playUIScript.ShowPlay();
		}
		else if ("Exit".Equals(name))
		{
			StartCoroutine(loadScene());
			ShowProgressUI();
			// Time must run again here, because the Invoke of CompleteSlider in OnGUI counts
			// scaled time and would never fire at a time scale of 0.
			Time.timeScale = 1;
			GameR.gameManager.AddYDCount();
		}
		else if ("GetFreeCoin".Equals(name))
		{
			
		}
	}

	IEnumerator loadScene()
	{
		GameR.async = Application.LoadLevelAsync(LScene);
		GameR.async.allowSceneActivation = false;
		yield return GameR.async;
	}

	void OnGUI()
	{
		if (GameR.gameState == GameState.PROGRESS)
		{
			slider.value = GameR.async.progress;
			if (GameR.async.progress >= 0.9f || GameR.async.isDone)
			{
				Invoke("CompleteSlider", 0.1f);
				slider.value = 1;
			}
		}
	}

	public void CompleteSlider()
	{
		GameR.async.allowSceneActivation = true;
	}

	public void ShowProgressUI()
	{
		GameR.SetGameState(GameState.PROGRESS);
		slider.gameObject.SetActive(true);
	}
}
