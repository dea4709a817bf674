/*
 * Shows an exit panel that records the current game state, switches to EXIT, and restores the
 * recorded state when closed, with each button click handled by the clicked object's name.
 */
using UnityEngine;

public class ExitFps1 : MonoBehaviour {

	public static ExitFps1 exitScript;
	public GameObject exitFps1;
	private GameState preState;
	public GameObject exit;
	public GameObject rate;

	public TweenScale ts;

	// Use this for initialization
	void Start () {

		exitScript = this;

		exitFps1.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void OnClick()
	{
		string name = UIButton.current.gameObject.name;

        Debug.Log(name);

        switch (name) {

		case "Exit":
			Application.Quit();
			break;

		case "Rate":
			GameManager.RateGame();
			break;

		case "Close":

			exitFps1.SetActive(false);
			// Restores the state recorded by ShowExit.
			GameR.SetGameState(preState);
			break;

            case "Game1":
                GameManager.OpenDownload("com.ixdanex.shootsniper");
                break;

            case "Game2":
            GameManager.OpenDownload("com.ixdanex.shootsniper");
                break;

        }

		// Plays for every click, including names that match no case.
		GameSoundResR.gameSoundRes.ButtonClick();

	}

	public void ShowExit(bool bExit)
	{
		// Returning early keeps preState from being overwritten with EXIT, so Close can still
		// return to the earlier state.
		if(GameR.gameState == GameState.EXIT)
		{
			return;
		}

		ts.ResetToBeginning();
		ts.PlayForward();

		preState = GameR.gameState;
		GameR.gameState = GameState.EXIT;
		exitFps1.SetActive(true);

		// When false, only the Rate and Exit buttons are hidden.
		if(bExit)
		{
			rate.SetActive(true);
			exit.SetActive(true);
		}
		else
		{
			rate.SetActive(false);
			exit.SetActive(false);
		}
	}
}
