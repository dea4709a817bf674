/*
 * Reads a list of promotion entries from a local file at startup, then draws them every GUI frame
 * as clickable textured buttons, either in a row placed by game state or as one centered popup
 * with a close box. Start parses the file, loads textures and starts the download coroutine. OnGUI
 * reloads textures when the shared flag asks, picks the row origin, then walks every entry.
 * ShowAdsBtn moves startx on after each button, so row layout depends on call order within one
 * frame. The popup's timing lives in preShowTime, bSwitchPage and bShowFullAds, kept across
 * frames.
 */
using UnityEngine;
using System.Text;
using System;

public class LcAds : MonoBehaviour {
	public static LcAds lcAds;
	public Texture2D gameImg;
	private Texture2D gameImgTmp;
	public Texture2D gameClose;
	private Texture2D gameCloseTmp;
	public static float xScale;
	public static float yScale;
	private float startx = 20f;
	private float starty = 10f;
	private float space = 10f;
	public static AdsWL adsWL = new AdsWL();
	private float preShowTime;
	private bool bSwitchPage = true;
	private bool bShowFullAds;
	// Use this for initialization
	void Start () {
		CheckLc ();
		// Layout is authored for 800 wide, so a 1600 px screen gives xScale 2.
		xScale = Screen.width / 800f;
		yScale = Screen.height / 480f;
		// Height uses the width ratio too, so a 60x60 icon stays square, at 120x120 when xScale is
		// 2.
		yScale = xScale;
		lcAds = this;
		FileManager fileManager = new FileManager ();
		// A read or parse failure is only logged, and the remote fetch below still starts.
		try {
			byte[] bytes = fileManager.ReadFile (fileManager.PathForFile ("WL.wat"));
			string content = Encoding.Default.GetString (bytes);  
			adsWL.ParseAdsXml(content);
			AdsWL.gameWLManager.loadTextures ();
		} catch(System.Exception m) {
			Debug.Log (m.ToString ());
		}
		StartCoroutine (adsWL.getAds ());
		// Scaling works on an instantiated copy, so the assigned asset keeps its size; this copy
		// stands in for entries with no texture.
		gameImgTmp = Instantiate (gameImg) as Texture2D;
		TextureScale.Bilinear(gameImgTmp, (int)(60f*xScale), (int)(60f*yScale));
		gameCloseTmp = Instantiate (gameClose) as Texture2D;
		TextureScale.Bilinear(gameCloseTmp, (int)(45f*xScale), (int)(46f*yScale));
	}

	/// <summary>
	/// Unset configuration is only logged, but a failed package check quits the app.
	/// </summary>
	void CheckLc () {
		if ("test".Equals(GameLc.packageName)) {
			Debug.LogError("Package Name Not Set");
		}
		if (GameInterface.gameInterface == null) {
			Debug.LogError("GameInterface Not Set");
		}
		if (!GameManager.CheckPackage()) {
			Application.Quit();
		}
	}
	void OnGUI () {
		// The flag is cleared after reloading, so each request reloads textures once.
		if (AdsWL.bUpdateImageToBtn) {
			AdsWL.gameWLManager.loadTextures ();
			AdsWL.bUpdateImageToBtn = false;
		}
		// PAUSE, GAMEPLAY and GAMEOVER share the play position, and any state not listed uses the
		// store position.
		switch (GameLc.gameState) {
		case GameStateLc.MENU:
			startx = AdsWL.gameWLManager.menuShowPos.x*xScale;
			starty = AdsWL.gameWLManager.menuShowPos.y*yScale;
			break;
		case GameStateLc.EXIT:
			startx = AdsWL.gameWLManager.exitShowPos.x*xScale;
			starty = AdsWL.gameWLManager.exitShowPos.y*yScale;
			break;
		case GameStateLc.PAUSE:
		case GameStateLc.GAMEPLAY:
		case GameStateLc.GAMEOVER:
			startx = AdsWL.gameWLManager.playShowPos.x*xScale;
			starty = AdsWL.gameWLManager.playShowPos.y*yScale;
			break;
		default:
			startx = AdsWL.gameWLManager.storeShowPos.x*xScale;
			starty = AdsWL.gameWLManager.storeShowPos.y*yScale;
			break;
		}
		// The gap between buttons scales with width, so 5 becomes 10 px when xScale is 2.
		space = 5*xScale;
		for (int i=0; i<AdsWL.gameWLManager.gameWLS.Count; i++) {
			GameWL gamewl = (GameWL)AdsWL.gameWLManager.gameWLS[i];
			// Type 0 entries join the button row and type 1 entries are popups; any other type is
			// skipped.
			if (gamewl.adtype == 0) {
				switch (GameLc.gameState) {
				case GameStateLc.MENU:
					if (gamewl.bMenuShow) {
						ShowAdsBtn(gamewl);
					}
					break;
				case GameStateLc.EXIT:
					if (gamewl.bExitShow) {
						ShowAdsBtn(gamewl);
					}
					break;
				case GameStateLc.PAUSE:
				case GameStateLc.GAMEPLAY:
				case GameStateLc.GAMEOVER:
					if (gamewl.bPlayShow) {
						ShowAdsBtn(gamewl);
					}
					break;
				default:
					if (gamewl.bStoreShow) {
						ShowAdsBtn(gamewl);
					}
					break;
				}
			} else if (gamewl.adtype == 1) {
				GameStateLc gameState = GameLc.gameState;
				if (gameState != GameStateLc.GAMEPLAY) {
					if (gamewl.texture != null) {
						if (bSwitchPage) {
							// A popup opens only when none is showing, it has never shown or more
							// than showinterval seconds have passed, and its count is below
							// showcount. With an interval of 30 and a close at 100 s, the next one
							// opens after 130 s.
							if ((preShowTime == 0) || Time.time - preShowTime > gamewl.showinterval) {
								if (gamewl.hasShowCount < gamewl.showcount) {
									bShowFullAds = true;
									bSwitchPage = false;
									preShowTime = Time.time;
									gamewl.hasShowCount++;
								}
							}
						}
						// The flag is shared, so while it is set every type 1 entry with a texture
						// draws into the same centered rectangle.
						if (bShowFullAds) {
							ShowAdsFullads(gamewl);
						}
					}
				}
			}
		}
	}
	private void ShowAdsFullads(GameWL gamewl) {
		Texture2D img;
		if (gamewl.texture == null) {
			img = this.gameImgTmp;
		} else {
			img = gamewl.texture;
		}
		// The close box sits at the image's top-right corner and is tested first. With screen 800,
		// image 400 and box 45, it starts at x = 200 + 400 - 45 = 555. Closing restarts the
		// interval from that moment.
		if (GUI.Button (new Rect ((Screen.width - img.width)* 0.5f + img.width - gameCloseTmp.width, (Screen.height - img.height)* 0.5f, gameCloseTmp.width, gameCloseTmp.height), string.Empty)) {
			preShowTime = Time.time;
			bShowFullAds = false;
			bSwitchPage = true;
		} else {
			if (GUI.Button (new Rect ((Screen.width - img.width)* 0.5f, (Screen.height - img.height)* 0.5f, img.width, img.height), string.Empty)) {
				if (gamewl.package.StartsWith ("http")) {
				}
			}
		}
		// Buttons have empty labels, so the textures drawn afterwards are what the player sees.
		GUI.DrawTexture (new Rect ((Screen.width - img.width)* 0.5f, (Screen.height - img.height)* 0.5f, img.width, img.height), img);
		GUI.DrawTexture (new Rect ((Screen.width - img.width)* 0.5f + img.width - gameCloseTmp.width, (Screen.height - img.height)* 0.5f, gameCloseTmp.width, gameCloseTmp.height), gameCloseTmp);
	}
	private void ShowAdsBtn(GameWL gamewl) {
		Texture2D img;
		if (gamewl.texture == null) {
			img = this.gameImgTmp;
		} else {
			img = gamewl.texture;
		}
		if (GUI.Button (new Rect (startx, starty, img.width, img.height), string.Empty)) {
			if (gamewl.package.StartsWith ("http")) {
			}
		}
		GUI.DrawTexture (new Rect (startx, starty, img.width, img.height), img);
		// Moving startx on by width plus gap places the next button to the right; OnGUI resets
		// startx each frame.
		startx += img.width;
		startx += space;
	}
	public void DownloadImg(GameWL gamewl) {
		FileManager fileManager = new FileManager ();
		StartCoroutine(fileManager.DownloadFile(gamewl.img, fileManager.PathForFile(gamewl.filename)));
	}
	/// <summary>
	/// Starts one download coroutine per entry, all running at once.
	/// </summary>
	public void DownloadImg() {
		for (int i=0; i<AdsWL.gameWLManager.gameWLS.Count; i++) {
			GameWL gamewl = (GameWL)AdsWL.gameWLManager.gameWLS[i];
			FileManager fileManager = new FileManager ();
			StartCoroutine(fileManager.DownloadFile(gamewl.img, fileManager.PathForFile(gamewl.filename)));
		}
	}
}
