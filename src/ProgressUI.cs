/*
 * Shows a loading bar for the load in GameR.async: ShowProgressUI switches the game state and
 * reveals the panel, and OnGUI then copies the load progress into the slider.
 */
using UnityEngine;

public class ProgressUI : MonoBehaviour {
	public GameObject progressUI;
	
	public static ProgressUI progressUIScript;
	public UISlider slider;
	// Use this for initialization
	void Start () {
		progressUI.SetActive (false);
		progressUIScript = this;
	}
	void OnGUI()
	{
		if(progressUI.activeSelf)
		{
		   slider.value = GameR.async.progress;
			
			// An async load that is waiting for activation stops reporting at 0.9, so at that
			// point the bar is forced full and activation is scheduled 0.1 seconds later.
			if(GameR.async.progress >= 0.9f || GameR.async.isDone)
			{
				Invoke("CompleteSlider",0.1f);
				slider.value = 1;
			}
		}
	}
	public void CompleteSlider()
	{
		GameR.async.allowSceneActivation = true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void ShowProgressUI()
	{
		GameR.SetGameState (GameState.PROGRESS);
		progressUI.SetActive (true);
	}
}
