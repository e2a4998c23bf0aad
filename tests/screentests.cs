// The scripts joined as the example joins them: each test loads its screen with screen.Load and
// plays its frames with screen.Frame. The scripts share static state, so the tests run one at a
// time, each from a fresh screen with that state reset.
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class screentests {

	/// <summary>
	/// xUnit builds a new instance for each test, so this runs before every test and resets the
	/// statics and the in-memory PlayerPrefs that earlier tests changed.
	/// </summary>
	public screentests()
	{
		gamestatics.isMusicOn = true;
		gamestatics.isSoundOn = true;
		levelend.isCollided = false;
		BusMovement.debugStamnt = null;
		PlayerPrefs.DeleteAll();
	}

	/// <summary>
	/// GameObject.Find skips inactive objects, so asking for a hidden button gives null here and
	/// the GetComponent call then throws NullReferenceException.
	/// </summary>
	static GUITexture Texture(string name)
	{
		return GameObject.Find(name).GetComponent<GUITexture>();
	}

	// The middle of the named button, as a frame's input gives a place.
	static string At(string name)
	{
		// Reads the rect as it is when At is called, after Start has run, so any size the scripts
		// set is included. For drive on 1280x720 with a 300x150 inset: x 0.7*1280 = 896, y 0.1*720
		// = 72, so the middle is "1046 147" after the int casts truncate.
		Rect place = Texture(name).GetScreenRect();
		return (int)(place.x + place.width / 2) + " " + (int)(place.y + place.height / 2);
	}

	[Fact]
	public void ResizeScalesAButtonByTheScreenWidthKeepingItsAspect()
	{
		screen.Load("options", 1920, 1080);
		// The checks expect the 200x100 default inset scaled by 1920/1280 = 1.5, giving 300x150.
		Rect music = Texture("musicboxon").GetScreenRect();
		Assert.Equal(300f, music.width, 3);
		Assert.Equal(150f, music.height, 3);
	}

	[Fact]
	public void DriveSetsAccelGAndShowsTheButtonSmallerAndTheBrakeSetsDeAccelG()
	{
		screen level = screen.Load("level", 1280, 720);
		// At is read before the frame, so the touch lands in the middle of drive's 300x150 rect.
		level.Frame("touch " + At("drive"));
		Assert.True(multitouch.accelG);
		Assert.Equal(250f, Texture("drive").pixelInset.width, 3);
		Assert.Equal(125f, Texture("drive").pixelInset.height, 3);
		level.Frame("touch " + At("brake"));
		Assert.True(multitouch.deAccelG);
	}

	[Fact]
	public void TheMouseAndArrowKeysSetTheFlagsAndAFrameWithNoInputClearsThem()
	{
		screen level = screen.Load("level", 1280, 720);
		level.Frame("hold " + At("drive"));
		Assert.True(multitouch.accelG);
		// Frame clears the mouse flags and held keys before reading its line, so the earlier hold
		// is gone and drive's width is expected back at 300.
		level.Frame("key DownArrow");
		Assert.False(multitouch.accelG);
		Assert.True(multitouch.deAccelG);
		Assert.Equal(300f, Texture("drive").pixelInset.width, 3);
		level.Frame("key UpArrow");
		Assert.True(multitouch.accelG);
		level.Frame("");
		Assert.False(multitouch.accelG || multitouch.deAccelG);
	}

	[Fact]
	public void ALaterTouchOutsideDriveRestoresItsSizeWhileAccelGStays()
	{
		screen level = screen.Load("level", 1280, 720);
		// The second touch lies outside drive's rect, which spans x 896..1196 and y 72..222.
		level.Frame("touch " + At("drive") + " touch 600 600");
		Assert.True(multitouch.accelG);
		Assert.Equal(300f, Texture("drive").pixelInset.width, 3);
	}

	[Fact]
	public void ATapOrClickTurnsMusicOffOnceAndTheNextTurnsItOn()
	{
		screen options = screen.Load("options", 1280, 720);
		AudioSource bgmusic = GameObject.Find("BGMusic").GetComponent<AudioSource>();
		// The on and off music boxes share one place, so the same tap string reaches whichever box
		// is showing.
		string tap = "touch " + At("musicboxon");
		options.Frame(tap);
		Assert.False(gamestatics.isMusicOn);
		Assert.False(bgmusic.isPlaying);
		Assert.Equal("false", PlayerPrefs.GetString("isMusicOn"));
		options.Frame(tap);
		Assert.True(gamestatics.isMusicOn);
		Assert.True(bgmusic.isPlaying);
		Assert.Equal("true", PlayerPrefs.GetString("isMusicOn"));
		options.Frame("click " + At("musicboxon"));
		Assert.False(gamestatics.isMusicOn);
		options.Frame("click " + At("musicboxoff"));
		Assert.True(gamestatics.isMusicOn);
	}

	[Fact]
	public void ATapTurnsSoundOff()
	{
		screen options = screen.Load("options", 1280, 720);
		options.Frame("touch " + At("soundboxon"));
		Assert.False(gamestatics.isSoundOn);
		Assert.Equal("false", PlayerPrefs.GetString("isSoundOn"));
	}

	[Fact]
	public void SteerAndTiltSwitchTheControlModeAndTiltShowsWhileNoneIsStored()
	{
		screen options = screen.Load("options", 1280, 720);
		// The constructor emptied PlayerPrefs, so no control mode is stored at this point.
		Assert.NotNull(GameObject.Find("tilton"));
		options.Frame("touch " + At("steeroff"));
		Assert.Equal(1, PlayerPrefs.GetInt(gameprefs.controlmode));
		Assert.NotNull(GameObject.Find("steeron"));
		Assert.NotNull(GameObject.Find("tiltoff"));
		// Reloading clears the scene and builds new objects, but the static PlayerPrefs keep mode
		// 1, so steeron is expected to show at Start.
		options = screen.Load("options", 1280, 720);
		Assert.NotNull(GameObject.Find("steeron"));
		options.Frame("touch " + At("tiltoff"));
		Assert.Equal(2, PlayerPrefs.GetInt(gameprefs.controlmode));
		Assert.NotNull(GameObject.Find("tilton"));
		// A tap on the box that shows the chosen mode switches to the other mode.
		options.Frame("touch " + At("tilton"));
		Assert.Equal(1, PlayerPrefs.GetInt(gameprefs.controlmode));
		options.Frame("touch " + At("steeron"));
		Assert.Equal(2, PlayerPrefs.GetInt(gameprefs.controlmode));
	}

	[Fact]
	public void TheOptionsBackButtonLoadsTheMenu()
	{
		screen options = screen.Load("options", 1280, 720);
		options.Frame("touch " + At("back"));
		Assert.Equal("menu", Application.loadedLevelName);
	}

	[Fact]
	public void EscapeLoadsTheMenuOnAndroidOnly()
	{
		screen options = screen.Load("options", 1280, 720);
		// Frame resets the platform to LinuxPlayer on every frame, so "android" counts only for
		// the frame that names it.
		options.Frame("key Escape");
		Assert.Equal("options", Application.loadedLevelName);
		options.Frame("android key Escape");
		Assert.Equal("menu", Application.loadedLevelName);
	}

	[Fact]
	public void TheTitleIsDrawnAt48PointsNearTheTop()
	{
		screen options = screen.Load("options", 1280, 720);
		// Labels come only from OnGUI, which Load does not send, so one frame is needed first.
		options.Frame("");
		var title = Assert.Single(GUI.labels);
		Assert.Equal("Options", title.text);
		Assert.Equal(48, title.fontSize);
		// With precision 1, xUnit rounds both values to one decimal place before comparing.
		Assert.Equal(533.3f, title.position.x, 1);
		Assert.Equal(120f, title.position.y, 1);
	}

	[Fact]
	public void TheShopBackButtonLoadsTheBusLevelAndAClickElsewhereNothing()
	{
		screen shop = screen.Load("shop", 1280, 720);
		// The back button spans x 64..264 at this size, so 600 600 misses it.
		shop.Frame("click 600 600");
		Assert.Equal("shop", Application.loadedLevelName);
		shop.Frame("click " + At("back"));
		Assert.Equal("bussel", Application.loadedLevelName);
		Assert.NotNull(BusMovement.debugStamnt);
	}

	[Fact]
	public void SomethingStayingInTheLevelEndTriggerSetsIsCollided()
	{
		screen level = screen.Load("level", 1280, 720);
		// Frame sends OnTriggerStay with the bus Collider before Update.
		level.Frame("stay");
		Assert.True(levelend.isCollided);
	}

	[Fact]
	public void TheAeroplaneTurns15DegreesAboutYInASecond()
	{
		screen level = screen.Load("level", 1280, 720);
		// "wait 1" sets Time.deltaTime to 1 second for this frame only.
		level.Frame("wait 1");
		Assert.Equal(15f, GameObject.Find("aeroplane").transform.eulerAngles.y, 3);
	}
}
