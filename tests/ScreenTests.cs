/*
 * Tests a set of small scene scripts by loading each one as a component, driving simulated time
 * with Engine.Run and Engine.Frame, and checking the objects, scenes, prefs and fields that each
 * script changes. Helpers turn a script's fields into countable values: the intro's seven cameras
 * become the 1-based index of the enabled one, the canvas's twelve track fields are read by
 * reflection, and the mobile ship comes back with its shoot button and bullet prepared. Each test
 * sets touches, resolution, time scale or console input directly before running, and puts console
 * input back afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The intro, menu animations and small objects (Intro, AnimateCanvas, Deactivate, CameraLookAt,
/// spincube, ReverseNormals, ScreenResoultion, TargetFrameRate, MobileShip4, HowRandom,
/// Scoreboard, TestProject).
/// </summary>
public class ScreenTests : SceneTest
{
	/// <summary>
	/// The order sets the numbering used by ActiveCamera: Camera1 sits at index 0.
	/// </summary>
	static Camera[] Cameras(Intro intro)
	{
		return new[] { intro.Camera1, intro.Camera2, intro.Camera3, intro.Camera4, intro.Camera5, intro.Camera6, intro.Camera7 };
	}

	/// <summary>
	/// FindIndex returns -1 when no camera is enabled, so this gives 0 in that case, and otherwise
	/// 1 for Camera1 through 7 for Camera7.
	/// </summary>
	static int ActiveCamera(Intro intro) { return Array.FindIndex(Cameras(intro), c => c.enabled) + 1; }

	[Fact]
	public void IntroRunsTheSplashScreensAndCameraLoop()
	{
		Intro intro = Load<Intro>(null, true);
		Engine.Run(0.1f);
		Assert.True(intro.screen1.activeSelf);
		Assert.Equal(1, ActiveCamera(intro));
		// Times add up: screen2 replaces screen1 by 3.1 s, camera 2 is on by 5.1 s, and screen3
		// and camera 3 are on by 10.1 s.
		Engine.Run(3);
		Assert.True(intro.screen2.activeSelf && !intro.screen1.activeSelf);
		Assert.Equal(1, ActiveCamera(intro));
		Engine.Run(2);
		Assert.Equal(2, ActiveCamera(intro));
		Engine.Run(5);
		Assert.True(intro.screen3.activeSelf && !intro.screen2.activeSelf);
		Assert.Equal(3, ActiveCamera(intro));
		// Camera 7 is reached by 31.1 s and still holds at 34.6 s; by 35.6 s the loop has returned
		// to camera 2.
		Engine.Run(21);
		Assert.Equal(7, ActiveCamera(intro));
		Engine.Run(3.5f);
		Assert.Equal(7, ActiveCamera(intro));
		// Only one camera is enabled, so FindIndex, which takes the first match, cannot be hiding
		// a second one.
		Assert.Equal(1, Cameras(intro).Count(c => c.enabled));
		Engine.Run(1);
		Assert.Equal(2, ActiveCamera(intro));
		// After 35.6 s the scene is still "Test", so the non-rebel intro never loads a menu by
		// itself.
		Assert.Equal("Test", Application.loadedLevelName);
	}

	[Fact]
	public void RebelIntroLoadsItsMenuBeforeTheSecondScreen()
	{
		Intro intro = Load<Intro>(i => i.rebel = true);
		// With rebel set, the scene is still "Test" at 2.8 s and has switched to the rebel menu by
		// 3.0 s.
		Engine.Run(2.8f);
		Assert.False(intro.messageoff.activeSelf || intro.musicoff.activeSelf);
		Assert.Equal("Test", Application.loadedLevelName);
		Engine.Run(0.2f);
		Assert.Equal("RebelMainMenu", Application.loadedLevelName);
		Engine.Run(1);
		// The intro's objects remain after the menu loads, and screen2 is never shown.
		Assert.True(intro.screen1.activeSelf && !intro.screen2.activeSelf);
	}

	[Fact]
	public void IntroButtonsLoadTheirScenes()
	{
		Intro intro = Load<Intro>(null, true);
		// The button methods are called directly with no time advanced, so the loading object and
		// the scene change appear at once.
		intro.LoadMenu();
		Assert.True(intro.loading.activeSelf);
		Assert.Equal("BangersUnlimited2MainMenu", Application.loadedLevelName);
		intro.LoadLoch();
		Assert.Equal("lochgelly", Application.loadedLevelName);
	}

	static GameObject[] Tracks(AnimateCanvas canvas)
	{
		// Reads fields track1 to track12 by name; if one is missing, GetField returns null and
		// GetValue throws.
		return Enumerable.Range(1, 12).Select(i => (GameObject)typeof(AnimateCanvas).GetField("track" + i).GetValue(canvas)).ToArray();
	}

	[Fact]
	public void TracksAppearOneAtATimeAndBackRestarts()
	{
		AnimateCanvas canvas = Load<AnimateCanvas>(null, true);
		// Tracks appear about every 0.2 s: none at 0.1 s, one by 0.26 s, six by 1.26 s and all
		// twelve by 2.46 s.
		Engine.Run(0.1f);
		Assert.Equal(0, Tracks(canvas).Count(t => t.activeSelf));
		Engine.Run(0.16f);
		Assert.Equal(1, Tracks(canvas).Count(t => t.activeSelf));
		Engine.Run(1);
		Assert.Equal(6, Tracks(canvas).Count(t => t.activeSelf));
		Engine.Run(1.2f);
		Assert.Equal(12, Tracks(canvas).Count(t => t.activeSelf));
		// back hides every track with no time advanced, and the sequence then starts again from
		// the first track.
		canvas.back();
		Assert.Equal(0, Tracks(canvas).Count(t => t.activeSelf));
		Engine.Run(0.3f);
		Assert.Equal(1, Tracks(canvas).Count(t => t.activeSelf));
	}

	[Fact]
	public void DeactivateHidesItsTargetLater()
	{
		// With secs = 1, the target is still active at 0.9 s and hidden by 1.1 s.
		Deactivate deactivate = Load<Deactivate>(d => d.secs = 1);
		Engine.Run(0.9f);
		Assert.True(deactivate.objectToDeActivate.activeSelf);
		Engine.Run(0.2f);
		Assert.False(deactivate.objectToDeActivate.activeSelf);
	}

	[Fact]
	public void CameraFacesItsTargetAsItMoves()
	{
		CameraLookAt look = Load<CameraLookAt>();
		look.target.position = new Vector3(10, 0, 0);
		Engine.Frame();
		// A target at (10,0,0) seen from the origin gives forward (1,0,0); (0,5,5) normalised
		// gives (0, 0.7071, 0.7071).
		Assert.Equal(new Vector3(1, 0, 0), look.transform.forward);
		look.target.position = new Vector3(0, 5, 5);
		Engine.Frame();
		Assert.Equal(new Vector3(0, 0.70710677f, 0.70710677f), look.transform.forward);
	}

	[Fact]
	public void CubeSpinsAtTurnSpeedDegreesASecond()
	{
		spincube cube = Load<spincube>();
		Engine.Run(0.5f);
		Vector3 forward = cube.transform.forward;
		// A forward of (-0.766, 0, 0.643) is (sin θ, 0, cos θ) with θ = -50°, so after 0.5 s the
		// cube has turned 50° about y.
		Assert.Equal(-0.766f, forward.x, 3);
		Assert.Equal(0.643f, forward.z, 3);
		// A time scale of zero stops the turn, which shows the rotation is scaled by frame time.
		Time.timeScale = 0;
		Engine.Run(0.5f);
		Assert.Equal(forward, cube.transform.forward);
	}

	[Fact]
	public void NormalsAndWindingAreReversed()
	{
		ReverseNormals reverse = Load<ReverseNormals>();
		Mesh mesh = reverse.GetComponent<MeshFilter>().mesh;
		mesh.normals = new[] { new Vector3(0, 1, 0), new Vector3(1, 0, 0) };
		// Submesh 0 holds two triangles and submesh 1 holds one, so the reversal must handle every
		// submesh.
		mesh.SetTriangles(new[] { 0, 1, 2, 3, 4, 5 }, 0);
		mesh.SetTriangles(new[] { 6, 7, 8 }, 1);
		Engine.Frame();
		Assert.Equal(new[] { new Vector3(0, -1, 0), new Vector3(-1, 0, 0) }, mesh.normals);
		// The first two indices of each triangle swap, for example 3,4,5 becomes 4,3,5, and every
		// normal is negated.
		Assert.Equal(new[] { 1, 0, 2, 4, 3, 5 }, mesh.GetTriangles(0));
		Assert.Equal(new[] { 7, 6, 8 }, mesh.GetTriangles(1));
	}

	[Fact]
	public void ScreenShapeIsSavedWhenStarted()
	{
		// The default resolution counts as widescreen and saves 1; start is cleared so the check
		// runs only once.
		ScreenResoultion screen = Load<ScreenResoultion>(s => s.start = true);
		Engine.Frame();
		Assert.True(screen.widescreen);
		Assert.Equal(1, PlayerPrefs.GetInt("screensize"));
		Assert.False(screen.start);

		// 1024 by 768 is 4:3, so it counts as standard and saves 0.
		Screen.currentResolution = new Resolution { width = 1024, height = 768 };
		screen = Load<ScreenResoultion>(s => s.start = true);
		Engine.Frame();
		Assert.True(screen.standard && !screen.widescreen);
		Assert.Equal(0, PlayerPrefs.GetInt("screensize"));
		// Setting test1 later overwrites the saved value with 1.
		screen.test1 = true;
		Engine.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("screensize"));
	}

	[Fact]
	public void FrameRateIsAskedForFifty()
	{
		Load<TargetFrameRate>();
		// The value is checked right after loading, with no frame run.
		Assert.Equal(50, Application.targetFrameRate);
	}

	// The ship with its shoot button covering the screen's lower-left 100 by 100 pixels.
	static MobileShip4 Ship(Action<MobileShip4> setup)
	{
		MobileShip4 ship = Load<MobileShip4>(s =>
		{
			// The script finds the button by the name GUIShoot4; its inset decides which touch
			// positions count as presses.
			new GameObject("GUIShoot4").AddComponent<GUITexture>().pixelInset = new Rect(0, 0, 100, 100);
			s.shoot = true;
			setup(s);
		}, true);
		// The bullet gets a Rigidbody and is made active so that its clones can be found by
		// Bullets.
		ship.bullet.AddComponent<Rigidbody>();
		ship.bullet.SetActive(true);
		return ship;
	}

	static void Touch(float x, TouchPhase phase = TouchPhase.Began)
	{
		// A y of 50 always falls inside the button's rows, so x alone decides whether the touch
		// hits it (x < 100).
		Input.touches = new[] { new Touch { phase = phase, position = new Vector2(x, 50) } };
	}

	/// <summary>
	/// Counts active copies of the bullet made by Instantiate, which carry Unity's "(Clone)"
	/// suffix.
	/// </summary>
	static int Bullets() { return GameObject.FindGameObjectsWithTag("Untagged").Count(g => g.name == "bullet(Clone)"); }

	[Fact]
	public void ANewTouchOnTheButtonFiresAfterTheCooldown()
	{
		MobileShip4 ship = Ship(s => s.bulletSpawnPosition = 2);
		// A touch that starts outside the button and then moves onto it does not fire; only a new
		// touch that begins on the button fires.
		Touch(150);
		Engine.Run(0.2f);
		Touch(50, TouchPhase.Moved);
		Engine.Run(0.2f);
		Assert.Equal(0, Bullets());
		Touch(50);
		Engine.Frame();
		Assert.Equal(1, Bullets());
		// The clone spawns at bulletSpawnPosition on z, and the shot leaves bulletsleft at 2.
		Assert.Equal(new Vector3(0, 0, 2), GameObject.Find("bullet(Clone)").transform.position);
		Assert.Equal(2f, ship.bulletsleft);
		// While the touch is held, the second shot comes between 0.14 s and 0.16 s after the
		// first, which gives the cooldown.
		Engine.Run(0.14f);
		Assert.Equal(1, Bullets());
		Engine.Run(0.02f);
		Assert.Equal(2, Bullets());
		Assert.False(ship.loadbullet1.activeSelf);

		// At half speed every other frame has no fixed step; a tap in such a frame still fires.
		Time.timeScale = 0.5f;
		// Touches are cleared and 0.4 s passes so the cooldown ends before the new tap.
		Input.touches = new Touch[0];
		Engine.Run(0.4f);
		Touch(50);
		Engine.Frame();
		Assert.Equal(3, Bullets());
	}

	[Fact]
	public void AnEmptyClipReloadsThreeBulletsOneIconASecond()
	{
		// One bullet plus reloadbool means a single shot empties the clip and starts a reload.
		MobileShip4 ship = Ship(s => { s.bulletsleft = 1; s.reloadbool = true; });
		ship.loadbullet3.SetActive(true);
		Touch(50);
		Engine.Run(0.2f);
		Input.touches = new Touch[0];
		Assert.Equal(0f, ship.bulletsleft);
		Assert.False(ship.shoot || ship.loadbullet3.activeSelf);
		Assert.True(ship.nobullets.enabled);
		// Icons return one at a time: loadbullet1 by 3.2 s, loadbullet2 and loadbullet3 by 5.2 s;
		// shoot comes back one frame later.
		Engine.Run(3);
		Assert.True(ship.loadbullet1.activeSelf && !ship.loadbullet2.activeSelf);
		Engine.Run(2);
		Assert.True(ship.loadbullet2.activeSelf && ship.loadbullet3.activeSelf);
		Assert.Equal(3f, ship.bulletsleft);
		Assert.False(ship.nobullets.enabled);
		Engine.Frame();
		Assert.True(ship.shoot);
	}

	[Fact]
	public void ABonusReloadGivesTenBullets()
	{
		MobileShip4 ship = Ship(s => { s.bulletsleft = 1; s.bonus = true; });
		Touch(50);
		Engine.Run(0.2f);
		Input.touches = new Touch[0];
		// After 5.4 s the bonus reload gives 10 bullets, uses up bonus and sets reloadbool.
		Engine.Run(5.2f);
		Assert.Equal(10f, ship.bulletsleft);
		Assert.True(ship.reloadbool && !ship.bonus);
		Assert.True(ship.sound4.activeSelf && ship.iconp1.activeSelf);

		// With neither reloadbool nor bonus set, an emptied clip stays at 0 and nobullets is never
		// enabled.
		ship = Ship(s => s.bulletsleft = 1);
		Touch(50);
		Engine.Run(6);
		Assert.Equal(0f, ship.bulletsleft);
		Assert.False(ship.nobullets.enabled);
	}

	[Fact]
	public void HowRandomCountsRunsOfHits()
	{
		HowRandom counter = Load<HowRandom>(h => h.testnumber = 5);
		int runs = 0;
		bool stop = false;
		int[] seen = new int[12];
		// A run is counted when a 5 follows at least one other roll; a 5 on the very first frame
		// is not counted.
		for (int i = 0; i < 3000; i++)
		{
			Engine.Frame();
			int roll = counter.random;
			seen[roll]++;
			if (roll == 5 && stop) { runs++; stop = false; }
			if (roll != 5) stop = true;
		}
		Assert.Equal(runs, counter.one);
		Assert.True(seen[1] > 0 && seen[10] > 0 && seen[0] == 0 && seen[11] == 0);
		// 3000 frames summing to 60 means each frame counts 0.02 s.
		Assert.Equal(60f, counter.time, 2);
	}

	[Fact]
	public void ScoreboardLabelsItsDrivers()
	{
		Scoreboard board = Load<Scoreboard>(b =>
		{
			b.Names = new[] { new GameObject("a").AddComponent<Text>(), new GameObject("b").AddComponent<Text>() };
			b.Score = new[] { new GameObject("c").AddComponent<Text>() };
		});
		Engine.Frame();
		// Driver labels use zero-based indexes, and the score texts stay empty.
		Assert.Equal(new[] { "Driver 0", "Driver 1" }, board.Names.Select(t => t.text));
		Assert.Equal("", board.Score[0].text);
	}

	[Fact]
	public void NestedProgramPrintsTheSortedNumbers()
	{
		// Program is a private nested type, and Main is a private static method that takes a
		// string array.
		MethodInfo main = typeof(TestProject).GetNestedType("Program", BindingFlags.NonPublic).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
		TextReader input = Console.In;
		// The single empty line is the input Main reads; the Peek of -1 afterwards confirms it was
		// consumed.
		StringReader line = new StringReader("\n");
		Console.SetIn(line);
		string printed;
		try { printed = Printed(() => main.Invoke(null, new object[] { new string[0] })); }
		finally { Console.SetIn(input); }
		// Blank entries are dropped and each line is trimmed so that a trailing carriage return
		// does not affect the comparison.
		Assert.Equal(new[] { "3", "4", "5", "5", "6", "68", "78", "987" }, printed.Split('\n', StringSplitOptions.RemoveEmptyEntries).Select(s => s.Trim()));
		Assert.Equal(-1, line.Peek());
	}
}
