/*
 * Drives the levels built in Scenes through xunit facts and checks what each button, timer and
 * collision does. Play's static constructor registers the levels once. Play.Level then clears
 * every active object and resets the time scale. It loads the menu so that GameLevels exists,
 * chooses the vehicle, and then loads the target level. The tests share static state: time scale,
 * PlayerPrefs, the Console streams and the object list. That is why parallel runs are switched off
 * at assembly level.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play {
	/// <summary>
	/// This runs on first use of any Play member, so every test that calls Level, Script or Output
	/// has the levels registered.
	/// </summary>
	static Play() { Scenes.Register(); }

	public static void Level(int level, int vehicle = 1) {
		foreach (var o in GameObject.ActiveObjects().ToList()) UnityEngine.Object.Destroy(o);
		// An earlier test may have left the time scale at 0 or .35.
		Time.timeScale = 1;
		Application.LoadLevel(0);
		// KeepCount lives on the menu's GameLevels, so the menu must be loaded first. TestAmount
		// picks the vehicle: for example Level(1, 2) spawns BuggyTwo(Clone), and 6 spawns none.
		Script<KeepCount>("GameLevels").TestAmount = vehicle;
		// A level of 0 stays on the menu that is already loaded.
		if (level > 0) Application.LoadLevel(level);
		Application.Frame(0);
	}

	/// <summary>
	/// Fails with a NullReferenceException when no active object has the name.
	/// </summary>
	public static T Script<T>(string name) { return GameObject.Find(name).GetComponent<T>(); }

	/// <summary>
	/// Only active objects are found here, so an inactive object counts as off.
	/// </summary>
	public static bool On(string name) { return GameObject.Find(name) != null; }

	public static Vector3 Position(string name) { return GameObject.Find(name).transform.position; }

	public static void Touch(string name, string tag) {
		// A new tagged Toucher is sent as the collider. Its tag decides the effect: "Me" removes a
		// box, while "Player" leaves it.
		GameObject.Find(name).SendMessage("OnTriggerEnter", new GameObject("Toucher") { tag = tag }.AddComponent<Collider>());
	}

	public static string Output(Action act) {
		var output = new StringWriter();
		Console.SetOut(output);
		act();
		return output.ToString();
	}
}

public class JobTests {
	[Fact]
	public void StartSaysAnUnknownObjectAndGoesOn() {
		Time.timeScale = 1;
		// The first line names an object that does not exist, to show the loop reports it and
		// reads on.
		Console.SetIn(new StringReader("click Nowhere OpenMid\nclick MenuButtons OpenMid\n"));
		var lines = Output(() => typeof(Scenes).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] })).Split('\n');
		Assert.Equal("no active object Nowhere", lines[1]);
		Assert.Matches("^level 0, timeScale 1: .*MenuButtons, Mids,", lines[3]);
	}

	[Fact]
	public void MenuPanelsFollowTheChain() {
		Level(0);
		var b = Script<GameButtons>("MenuButtons");
		b.OpenMid();
		Assert.True(On("Mids") && !On("Normals"));
		b.OpenStartOptions();
		Assert.True(On("DayTimes") && !On("Mids"));
		b.OpenMid();
		b.OpenLevels();
		Assert.True(On("LevelS") && !On("Mids"));
		b.ShowSS();
		Assert.True(On("SSimage") && !On("LevelsCanvas"));
		b.CloseStartOptions();
		Assert.True(On("Normals") && !On("DayTimes") && !On("Mids") && !On("LevelS") && !On("SSimage"));
		b.Aboutt();
		Assert.True(On("aboutimg"));
		b.Aboutt();
		Assert.False(On("aboutimg"));
	}

	[Fact]
	public void ButtonsChangeScene() {
		Level(0);
		Script<GameButtons>("MenuButtons").GarageGame();
		Assert.Equal(3, Application.loadedLevel);
		Script<GameButtons>("GarageButtons").MenuGame();
		Assert.Equal(5, Application.loadedLevel);
		Level(1);
		Time.timeScale = 0;
		Script<PauseMenu>("PauseMenu").goToGarage();
		// Leaving the level from a paused state also resets the time scale to 1.
		Assert.Equal((3, 1f), (Application.loadedLevel, Time.timeScale));
		Level(1);
		Time.timeScale = 0;
		Script<PauseMenu>("PauseMenu").Menut();
		Assert.Equal((5, 1f), (Application.loadedLevel, Time.timeScale));
	}

	[Fact]
	public void RestartLaysOutTheLevelAfresh() {
		Level(1);
		Time.timeScale = 0;
		Touch("Box1", "Me");
		Script<GameButtons>("LevelButtons").RestartGame();
		Assert.True(Time.timeScale == 1 && On("Box1"));
		Touch("Box1", "Me");
		Time.timeScale = 0;
		Assert.Equal("a\n", Output(() => Script<ReloadMap>("ReloadMap").ReloadMapr()));
		Assert.True(Time.timeScale == 1 && On("Box1"));
		Touch("Box1", "Me");
		// A hazard touched by Player does not reload, so Box1 stays gone. Touched by Me, it
		// reloads the level and Box1 returns.
		Touch("Hazard", "Player");
		Assert.False(On("Box1"));
		Touch("Hazard", "Me");
		Assert.True(On("Box1"));
	}

	[Fact]
	public void PauseStopsTheTimerAndResumeStartsIt() {
		Level(2);
		Script<GameButtons>("LevelButtons").PauseGame();
		Application.Frame(5);
		Assert.True(Time.timeScale == 0 && !On("PauseButton") && On("PausePanel"));
		// Frames run while paused do not move the timer. After resuming, five frames take five
		// seconds off, from 1:30 to 1:25.
		Assert.Equal("1:30", Script<Text>("TrialsText").text);
		Script<PauseMenu>("PauseMenu").PauseGame2();
		Application.Frame(5);
		Assert.True(Time.timeScale == 1 && On("PauseButton") && !On("PausePanel"));
		Assert.Equal("1:25", Script<Text>("TrialsText").text);
	}

	[Fact]
	public void SlowMotionTogglesSpeedAndTint() {
		Level(1);
		var image = Script<Image>("LevelButtons");
		image.gameObject.SendMessage("SlowMotion");
		Assert.Equal((.35f, Color.grey), (Time.timeScale, image.color));
		image.gameObject.SendMessage("SlowMotion");
		Assert.Equal((1f, Color.white), (Time.timeScale, image.color));
	}

	[Fact]
	public void StoreLinksAreOpened() {
		Level(1);
		var b = Script<GameButtons>("LevelButtons");
		var p = Script<PauseMenu>("PauseMenu");
		var lines = Output(() => { b.RateMe(); b.MoreGames(); p.RateMe(); p.MoreGames(); }).Split('\n');
		Assert.Equal(4, lines.Count(l => l.StartsWith("OpenURL https://play.google.com/store/")));
	}

	[Fact]
	public void MusicTogglesTheCameraAudio() {
		Level(1);
		var audio = Script<AudioSource>("RCCDemoSceneMainCamera");
		Script<PauseMenu>("PauseMenu").MusicOnOff();
		Assert.True(audio.mute && On("MusicOn") && !On("MusicOff"));
		Script<PauseMenu>("PauseMenu").MusicOnOff();
		Assert.True(!audio.mute && !On("MusicOn") && On("MusicOff"));
	}

	[Fact]
	public void VehicleSpawnsAtTheLevelsSpawnPoint() {
		Level(1, 2);
		Assert.Equal(Position("SpawnPoint"), Position("BuggyTwo(Clone)"));
		Level(4, 5);
		Assert.True(On("BuggyFive(Clone)"));
		Level(2, 3);
		Assert.Equal(Position("City/SpawnPoint"), Position("Buggy3(Clone)"));
		Level(1, 6);
		Assert.DoesNotContain(GameObject.ActiveObjects(), o => o.name.EndsWith("(Clone)"));
	}

	[Fact]
	public void TimerCountsDownWithScaledTimeAndEndsWhenBothRunOut() {
		Level(2);
		var text = Script<Text>("TrialsText");
		Time.timeScale = .5f;
		Application.Frame(2);
		// At a time scale of .5, two frames take one second off: 1:30 becomes 1:29.
		Assert.Equal("1:29", text.text);
		Time.timeScale = 1;
		Application.Frame(29);
		// After 29 more frames, one minute is left. It shows as 0:60, and the end canvas is not
		// shown yet.
		Assert.True(text.text == "0:60" && !On("CanvasEnd"));
		Application.Frame(60);
		// When the minutes and seconds are both used up, the play canvas closes, the end canvas
		// opens and GameLevels is gone.
		Assert.True(!On("CanvasCurrent") && On("CanvasEnd") && !On("GameLevels"));
	}

	[Fact]
	public void CrashShowsOnTheNextFrame() {
		Level(2);
		Touch("ufo", "Wall");
		Assert.False(On("CanvasCrash"));
		Application.Frame(1);
		Assert.True(!On("CanvasCurrent") && On("CanvasCrash"));
	}

	[Fact]
	public void BoxesTouchedByMeAreCounted() {
		Level(1);
		Touch("Box1", "Me");
		Touch("Box2", "Me");
		Touch("Box3", "Player");
		// Only the two boxes touched by Me are counted and removed; the Player-tagged box stays.
		Assert.Equal(2, Script<CollideWithTheBoxFinDropOff>("DropOff").addupToPass);
		Assert.True(!On("Box1") && !On("Box2") && On("Box3"));
	}

	[Fact]
	public void LevelArrayIsSavedAndReadBack() {
		PlayerPrefs.SetInt("StartingInt", 0);
		Level(0);
		// Resetting StartingInt to 0 makes the menu write a 15-entry array and set StartingInt to
		// 100. A LevelsUnlocked made later reads the saved value back.
		Assert.Equal((15, 100), (PlayerPrefsX.GetIntArray("LevelsArrayPref").Length, PlayerPrefs.GetInt("StartingInt")));
		Script<LevelsUnlocked>("GameLevels").L[3] = 7;
		Application.LoadLevel(1);
		var later = new GameObject("Later").AddComponent<LevelsUnlocked>();
		Application.Frame(0);
		Assert.Equal(7, later.L[3]);
	}

	[Fact]
	public void KeptObjectsSurviveLevelLoads() {
		Level(0);
		Application.LoadLevel(1);
		Application.LoadLevel(5);
		Assert.True(On("GameLevels") && On("MenuMusic") && !On("PauseMenu"));
		Application.LoadLevel(0);
		Application.LoadLevel(1);
		// After going back to the menu and into level 1 again, only one vehicle clone exists.
		Assert.Single(GameObject.ActiveObjects(), o => o.name == "BuggyOne(Clone)");
	}
}
