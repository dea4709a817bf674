/*
 * Tests the cross-promotion ad list end to end, from the cached WL.wat through the server request
 * and reply to the icons and the full-screen ad drawn by LcAds. Each test gets its own temp folder
 * as Application.persistentDataPath. The constructor sets the static game state and Dispose
 * restores it, and the "Game" collection keeps these tests from running in parallel with others
 * that share those statics. Serve starts an AdServer on a free loopback port and points AdsWL at
 * it, and Host creates the LcAds component. RunUntil and EngineLoop.Run pump frames so background
 * downloads can finish. Assertions read AdsWL's statics, Debug.lines, GUI.drawn and the files
 * saved under the folder.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using LitJson;
using UnityEngine;
using Xunit;

/// <summary>
/// The cross-promotion ad list: LcAds in a bare object, AdsWL talking to the ad server
/// stand-in on 127.0.0.1, the list cached in WL.wat under the test's own save folder.
/// </summary>
[Collection("Game")]
public class AdsTests : IDisposable
{
	/// <summary>
	/// Every test starts and ends with AdsWL.Server on this address, and only Serve replaces it
	/// with a running server.
	/// </summary>
	private const string Refused = "http://127.0.0.1:9/wl/adswl";
	/// <summary>
	/// A new folder per test instance, so a WL.wat or image saved by one test is never read by
	/// another.
	/// </summary>
	private readonly string dir = Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N"));
	private readonly string sample;
	/// <summary>
	/// Captured before the constructor swaps in a fresh GameInterface, so that Dispose can put the
	/// shared one back.
	/// </summary>
	private readonly GameInterface gameInterface = GameInterface.gameInterface;
	private AdServer server;

	public AdsTests()
	{
		// Walks up from the build output to the folder holding Game.slnx, so the tests must run
		// from somewhere under the solution folder.
		string root = AppContext.BaseDirectory;
		while (!File.Exists(Path.Combine(root, "Game.slnx")))
		{
			root = Path.GetDirectoryName(root);
		}
		sample = Path.Combine(root, "stubs", "AdServer", "sample");
		Directory.CreateDirectory(dir);
		// The cache and downloaded images are saved here, which is how Saved finds them.
		Application.persistentDataPath = dir;
		GameLc.packageName = "com.example.game";
		GameLc.gameState = GameStateLc.MENU;
		GameInterface.gameInterface = new GameInterface();
		AdsWL.Server = Refused;
		NewRun();
	}

	public void Dispose()
	{
		server?.Stop();
		Screen.width = 800;
		Screen.height = 480;
		Application.systemLanguage = SystemLanguage.English;
		GameLc.packageName = "test";
		GameLc.gameState = GameStateLc.MENU;
		GameInterface.gameInterface = gameInterface;
		AdsWL.Server = Refused;
		EngineLoop.Reset();
	}

	/// <summary>
	/// Stands for a restart of the game inside one test: engine objects are dropped, the list
	/// manager and update flag are replaced, and the log is cleared so later asserts see only this
	/// run's output.
	/// </summary>
	private void NewRun()
	{
		EngineLoop.Reset();
		AdsWL.gameWLManager = new GameWLManager();
		AdsWL.bUpdateImageToBtn = false;
		Debug.lines.Clear();
	}

	/// <summary>
	/// The id is always 12, which ReplyZeroIsParsedSavedAndItsImagesDownloaded expects as the
	/// parsed id.
	/// </summary>
	private static string List(string pos, string ads)
	{
		return "<game><id>12</id>" + pos + "<ads>" + ads + "</ads></game>";
	}

	/// <summary>
	/// "full" points at full.png and "gone" at missing.png, and any other name at icon.png. The
	/// {server} placeholder is expected to come back replaced by the server's base URL in the saved
	/// WL.wat.
	/// </summary>
	private static string Ad(string type, string file, string more)
	{
		return "<ad><adtype>" + type + "</adtype><name>" + file + "</name><package>com.example." + file + "</package><img>{server}/"
			+ (file == "full" ? "full" : file == "gone" ? "missing" : "icon") + ".png</img><filename>" + file + ".png</filename>" + more + "</ad>";
	}

	private void Serve(string xml)
	{
		// Binding port 0 makes the OS pick a free loopback port, which is released at once so
		// AdServer can listen on it.
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		Directory.CreateDirectory(Path.Combine(dir, "server"));
		string file = Path.Combine(dir, "server", "list.xml");
		File.WriteAllText(file, xml);
		server = new AdServer(port, file, sample);
		server.Start();
		AdsWL.Server = server.baseUrl + "/wl/adswl";
	}

	private string Saved(string file)
	{
		return Path.Combine(dir, file);
	}

	private static LcAds Host()
	{
		LcAds ads = new GameObject("Ads").AddComponent<LcAds>();
		ads.gameImg = new Texture2D(30, 30);
		ads.gameClose = new Texture2D(45, 46);
		return ads;
	}

	/// <summary>
	/// Each pass runs one engine frame and then sleeps 5 ms so background HTTP work can finish. The
	/// final assert makes a timeout after 10 seconds fail the test instead of hanging it.
	/// </summary>
	private static void RunUntil(Func<bool> done)
	{
		DateTime end = DateTime.Now.AddSeconds(10);
		while (!done() && DateTime.Now < end)
		{
			EngineLoop.Frame();
			Thread.Sleep(5);
		}
		Assert.True(done());
	}

	private static GameWL Entry(int i)
	{
		return (GameWL)AdsWL.gameWLManager.gameWLS[i];
	}

	/// <summary>
	/// True once the image update flag is off, the list has at least one entry and the first entry
	/// has its texture.
	/// </summary>
	private static bool Loaded()
	{
		return !AdsWL.bUpdateImageToBtn && AdsWL.gameWLManager.gameWLS.Count > 0 && Entry(0).texture != null;
	}

	/// <summary>
	/// Icons are always drawn square, so one size gives both width and height.
	/// </summary>
	private static void AssertDrawn(int i, float x, float y, int size, Texture texture)
	{
		Assert.Equal(new Rect(x, y, size, size), GUI.drawn[i].rect);
		Assert.Same(texture, GUI.drawn[i].texture);
	}

	[Fact]
	public void StartWarnsReadsTheCacheAndPostsItsRequest()
	{
		// First run: package "test" and a null GameInterface must each log an error, and a missing
		// WL.wat logs a FileNotFoundException, yet a request is still posted.
		Serve(List("", Ad("0", "a", "")));
		GameLc.packageName = "test";
		GameInterface.gameInterface = null;
		Host();
		EngineLoop.Frame();
		Assert.Contains("Error: Package Name Not Set", Debug.lines);
		Assert.Contains("Error: GameInterface Not Set", Debug.lines);
		Assert.Contains(Debug.lines, l => l.Contains("FileNotFoundException"));
		RunUntil(() => server.lastRequest != null);

		NewRun();
		GameLc.packageName = "com.example.game";
		GameInterface.gameInterface = new GameInterface();
		// The unclosed ads tag makes the cache unparsable: an XmlException is logged and the
		// request reports AdsWLVersion "0".
		File.WriteAllText(Saved("WL.wat"), "<game><id>4</id><ads>");
		server.lastRequest = null;
		Host();
		EngineLoop.Frame();
		Assert.DoesNotContain(Debug.lines, l => l.Contains("Not Set"));
		Assert.Contains(Debug.lines, l => l.Contains("XmlException"));
		RunUntil(() => server.lastRequest != null);
		Assert.Equal("0", JsonMapper.ToObject(server.lastRequest)["AdsWLVersion"].ToString());

		NewRun();
		File.WriteAllText(Saved("WL.wat"), "<game><id>7</id></game>");
		server.lastRequest = null;
		// A 480 by 800 screen is taller than wide and must be sent as "portrait". The language
		// goes as its enum number and the version as the cached id, 7.
		Screen.width = 480;
		Screen.height = 800;
		Application.systemLanguage = SystemLanguage.Chinese;
		Host();
		RunUntil(() => server.lastRequest != null);
		JsonData sent = JsonMapper.ToObject(server.lastRequest);
		Assert.Equal("com.example.game", sent["PackageName"].ToString());
		Assert.Equal(((int)SystemLanguage.Chinese).ToString(), sent["Language"].ToString());
		Assert.Equal("portrait", sent["orientation"].ToString());
		Assert.Equal("7", sent["AdsWLVersion"].ToString());
	}

	[Fact]
	public void ReplyZeroIsParsedSavedAndItsImagesDownloaded()
	{
		// Position parsing: "100, 20" tolerates the space, "5,400,9" drops the third value, and
		// "640" and "30,zz" give 0 for the missing or bad y.
		string xml = List("<MenuShowPos>100, 20</MenuShowPos><StoreShowPos>5,400,9</StoreShowPos><PlayShowPos>640</PlayShowPos><ExitShowPos>30,zz</ExitShowPos>",
			Ad("0", "a", "<MenuShow>True</MenuShow><StoreShow>yes</StoreShow><showcount>x</showcount><extra>1</extra>")
			+ Ad("1", "full", "<showinterval>30</showinterval><showcount>2</showcount>") + Ad("q", "gone", ""));
		Serve(xml);
		Host();
		RunUntil(() => AdsWL.ret == 0 && Loaded() && Entry(1).texture != null);
		GameWLManager m = AdsWL.gameWLManager;
		Assert.Equal(12, m.id);
		Assert.Equal(new Vector2(100, 20), m.menuShowPos);
		Assert.Equal(new Vector2(5, 400), m.storeShowPos);
		Assert.Equal(new Vector2(640, 0), m.playShowPos);
		Assert.Equal(new Vector2(30, 0), m.exitShowPos);
		Assert.Equal(3, m.gameWLS.Count);
		GameWL a = Entry(0);
		Assert.Equal(new object[] { 0, "a", "com.example.a", server.baseUrl + "/icon.png", "a.png", true, false, false, false, 0, 0 },
			new object[] { a.adtype, a.name, a.package, a.img, a.filename, a.bMenuShow, a.bStoreShow, a.bPlayShow, a.bExitShow, a.showinterval, a.showcount });
		Assert.Equal(new object[] { 1, 30, 2 }, new object[] { Entry(1).adtype, Entry(1).showinterval, Entry(1).showcount });
		Assert.Equal(0, Entry(2).adtype);
		Assert.Equal(xml.Replace("{server}", server.baseUrl), File.ReadAllText(Saved("WL.wat")));
		Assert.Equal(File.ReadAllBytes(Path.Combine(sample, "icon.png")), File.ReadAllBytes(Saved("a.png")));
		// The icon is expected at 60 by 60 and the full-screen image at 320 by 200.
		Assert.Equal(new[] { 60, 60, 320, 200 }, new[] { a.texture.width, a.texture.height, Entry(1).texture.width, Entry(1).texture.height });
		// The extra 0.3 s gives any late download time, yet the image of the missing file must
		// never be saved.
		EngineLoop.Run(0.3f);
		Assert.False(File.Exists(Saved("gone.png")));
	}

	[Fact]
	public void AnotherRcOrBrokenJsonLeavesTheListAndTheFile()
	{
		Serve(List("", Ad("0", "a", "")));
		string cached = List("", Ad("0", "a", "") + Ad("0", "b", "")).Replace("<id>12", "<id>5");
		File.WriteAllText(Saved("WL.wat"), cached);
		// A reply with rc 3 is only recorded in AdsWL.ret, and the cached list (id 5, two ads) and
		// its file stay as they were.
		server.reply = "{\"rc\":3,\"msg\":\"no\",\"data\":\"<game><id>9</id></game>\"}";
		Host();
		RunUntil(() => AdsWL.ret == 3);
		EngineLoop.Run(0.2f);
		Assert.Equal(5, AdsWL.gameWLManager.id);
		Assert.Equal(2, AdsWL.gameWLManager.gameWLS.Count);
		Assert.Equal(cached, File.ReadAllText(Saved("WL.wat")));

		NewRun();
		// JSON cut off mid-object must be logged verbatim, set ret to -1, and leave the cache and
		// list untouched with no image downloaded.
		server.reply = "{\"rc\":0,\"data\":";
		Host();
		RunUntil(() => Debug.lines.Contains(server.reply));
		EngineLoop.Run(0.2f);
		Assert.Equal(-1, AdsWL.ret);
		Assert.Equal(5, AdsWL.gameWLManager.id);
		Assert.Equal(cached, File.ReadAllText(Saved("WL.wat")));
		Assert.False(File.Exists(Saved("a.png")));
	}

	[Fact]
	public void IconsAreDrawnInARowForTheCurrentScreenAndReloadOnceAfterADownload()
	{
		// A 1600 by 960 screen doubles the list's positions in these asserts, so MenuShowPos (100,
		// 20) is drawn at (200, 40).
		Screen.width = 1600;
		Screen.height = 960;
		string xml = List("<MenuShowPos>100,20</MenuShowPos><StoreShowPos>10,400</StoreShowPos><PlayShowPos>700,10</PlayShowPos>",
			Ad("0", "a", "<MenuShow>true</MenuShow><PlayShow>true</PlayShow>") + Ad("0", "b", "<MenuShow>true</MenuShow>")
			+ Ad("0", "c", "<StoreShow>true</StoreShow>"));
		Serve(xml);
		File.WriteAllText(Saved("WL.wat"), xml.Replace("{server}", server.baseUrl));
		Host();
		EngineLoop.Frame();
		Assert.Equal(2, GUI.drawn.Count);
		// Before the images load, both menu icons are drawn as 120-pixel squares 130 apart. After
		// loading they are 60 pixels and 70 apart, so each step is the size plus 10.
		Assert.Equal(new Rect(200, 40, 120, 120), GUI.drawn[0].rect);
		Assert.Equal(new Rect(330, 40, 120, 120), GUI.drawn[1].rect);

		RunUntil(() => Loaded() && Entry(1).texture != null && Entry(2).texture != null);
		EngineLoop.Frame();
		Assert.Equal(2, GUI.drawn.Count);
		AssertDrawn(0, 200, 40, 60, Entry(0).texture);
		AssertDrawn(1, 270, 40, 60, Entry(1).texture);
		// PAUSE draws only the PlayShow entry at the doubled PlayShowPos, MORE only the StoreShow
		// entry at the doubled StoreShowPos, and EXIT nothing, since no ad sets ExitShow.
		GameLc.gameState = GameStateLc.PAUSE;
		EngineLoop.Frame();
		Assert.Single(GUI.drawn);
		AssertDrawn(0, 1400, 20, 60, Entry(0).texture);
		GameLc.gameState = GameStateLc.MORE;
		EngineLoop.Frame();
		Assert.Single(GUI.drawn);
		AssertDrawn(0, 20, 800, 60, Entry(2).texture);
		GameLc.gameState = GameStateLc.EXIT;
		EngineLoop.Frame();
		Assert.Empty(GUI.drawn);

		// Overwriting a.png after the icons have loaded must not change the texture in use, which
		// stays 60 wide.
		File.Copy(Path.Combine(sample, "full.png"), Saved("a.png"), true);
		EngineLoop.Run(0.2f);
		Assert.Equal(60, Entry(0).texture.width);
	}

	[Fact]
	public void AFullScreenAdShowsOutsideGameplayCountedApartAndClosesByItsCorner()
	{
		File.WriteAllText(Saved("WL.wat"), List("", Ad("1", "full", "<showinterval>1</showinterval><showcount>2</showcount>")));
		File.Copy(Path.Combine(sample, "full.png"), Saved("full.png"));
		Host();
		// During GAMEPLAY the full-screen ad is not drawn at all.
		GameLc.gameState = GameStateLc.GAMEPLAY;
		EngineLoop.Frame();
		Assert.Empty(GUI.drawn);
		GameLc.gameState = GameStateLc.MENU;
		EngineLoop.Frame();
		GameWL full = Entry(0);
		Assert.Equal(1, full.hasShowCount);
		Assert.Equal(2, GUI.drawn.Count);
		// On the 800 by 480 screen the 320 by 200 image is centred at (240, 140). The 45 by 46
		// close button sits in its top-right corner at x 240 + 320 - 45 = 515.
		Assert.Equal(new Rect(240, 140, 320, 200), GUI.drawn[0].rect);
		Assert.Same(full.texture, GUI.drawn[0].texture);
		Assert.Equal(new Rect(515, 140, 45, 46), GUI.drawn[1].rect);
		// A second frame keeps drawing the same ad without counting another show.
		EngineLoop.Frame();
		Assert.Equal(2, GUI.drawn.Count);

		for (int shown = 1; shown <= 2; shown++)
		{
			// The point (530, 150) falls inside the close button. With showinterval 1, the ad must
			// stay hidden for 0.8 s and reappear by 1.2 s, but only once, because showcount 2 caps
			// it at two shows.
			GUI.Click(530, 150);
			EngineLoop.Frame();
			EngineLoop.Frame();
			Assert.Empty(GUI.drawn);
			EngineLoop.Run(0.8f);
			Assert.Empty(GUI.drawn);
			EngineLoop.Run(0.4f);
			Assert.Equal(shown == 1 ? 2 : 0, GUI.drawn.Count);
			Assert.Equal(2, full.hasShowCount);
		}
	}

	[Fact]
	public void ASecondStartShowsTheCachedListBeforeTheServerAnswers()
	{
		Serve(List("<MenuShowPos>100,20</MenuShowPos>", Ad("0", "a", "<MenuShow>true</MenuShow>")));
		Host();
		RunUntil(() => AdsWL.ret == 0 && Loaded());
		string saved = File.ReadAllText(Saved("WL.wat"));
		server.Stop();

		// The listener is started but never accepts, so requests get no answer while the cached
		// list must still be drawn on the first frame and ret stays -1.
		TcpListener silent = new TcpListener(IPAddress.Loopback, 0);
		silent.Start();
		try
		{
			NewRun();
			AdsWL.Server = "http://127.0.0.1:" + ((IPEndPoint)silent.LocalEndpoint).Port + "/wl/adswl";
			Host();
			EngineLoop.Frame();
			Assert.Single(GUI.drawn);
			AssertDrawn(0, 100, 20, 60, Entry(0).texture);
			EngineLoop.Run(0.3f);
			Assert.Single(GUI.drawn);
			Assert.Equal(-1, AdsWL.ret);
		}
		finally
		{
			silent.Stop();
		}

		NewRun();
		// The stopped server's address refuses connections. The test waits for that to be logged
		// and still expects the cached icon drawn and WL.wat unchanged.
		AdsWL.Server = server.baseUrl + "/wl/adswl";
		Host();
		RunUntil(() => Debug.lines.Exists(l => l.Contains("refused")));
		EngineLoop.Frame();
		AssertDrawn(0, 100, 20, 60, Entry(0).texture);
		Assert.Equal(saved, File.ReadAllText(Saved("WL.wat")));
	}
}
