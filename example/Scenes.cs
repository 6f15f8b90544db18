// Lays out in plain code what the scene and prefab files would hold.
using UnityEngine;
using UnityEngine.UI;

public static class Scenes {
	public static void Register() {
		// The tests load these levels by number in the order they are added here: Menu is 0,
		// Level1 1, Level2 2, Garage 3, Level4 4 and Menu - Copy 5.
		Application.AddLevel("Menu", () => {
			Menu();
			var gameLevels = Make("GameLevels");
			gameLevels.AddComponent<KeepCount>();
			gameLevels.AddComponent<LevelsUnlocked>();
			// GameLevels and MenuMusic are the two menu objects the tests expect to survive later
			// level loads.
			Make("MenuMusic").AddComponent<DontDestroy>();
		});
		Application.AddLevel("Level1", () => Level(Make("SpawnPoint")));
		Application.AddLevel("Level2", () => {
			// The spawn point sits under City in this level, so it is found by the path
			// City/SpawnPoint.
			Level(Make("SpawnPoint", true, Make("City")));
			var timer = Make("Timer").AddComponent<EndingTimer>();
			timer.CanvasCurrent = Make("CanvasCurrent");
			// Both end canvases start inactive; the timer switches one of them on when it ends.
			timer.CanvasEnd = Make("CanvasEnd", false);
			timer.CanvasCrash = Make("CanvasCrash", false);
			timer.TrialsText = Make("TrialsText", true, timer.CanvasCurrent).AddComponent<Text>();
			timer.MinutesTrials = 1;
			// Together these make a countdown that starts at 1:30.
			timer.SecondsTrials = 30;
		});
		Application.AddLevel("Garage", () => Make("GarageButtons").AddComponent<GameButtons>());
		Application.AddLevel("Level4", () => Level(Make("SpawnPoint")));
		Application.AddLevel("Menu - Copy", Menu);

		foreach (var n in "1 2 3 4 5 One Two Three Four Five".Split(' ')) Vehicle("Buggy" + n, n == "1" || n == "One");
	}

	/// <summary>
	/// Parenting happens before SetActive, so an object made inactive is already under its parent.
	/// </summary>
	static GameObject Make(string name, bool active = true, GameObject parent = null) {
		var o = new GameObject(name);
		if (parent != null) o.transform.parent = parent.transform;
		o.SetActive(active);
		return o;
	}

	static void Menu() {
		var buttons = Make("MenuButtons").AddComponent<GameButtons>();
		buttons.Normals = Make("Normals");
		buttons.Mids = Make("Mids", false);
		buttons.DayTimes = Make("DayTimes", false);
		buttons.LevelS = Make("LevelS", false);
		buttons.LevelsCanvas = Make("LevelsCanvas");
		buttons.SSimage = Make("SSimage", false);
		buttons.aboutimg = Make("aboutimg", false);
	}

	static void Level(GameObject spawnPoint) {
		// Vehicles are spawned at this point, (3, 1, 7).
		spawnPoint.transform.position = new Vector3 { x = 3, y = 1, z = 7 };
		Make("RCCDemoSceneMainCamera").AddComponent<AudioSource>();
		var pauseButton = Make("PauseButton");
		var pausePanel = Make("PausePanel", false);
		// This object carries both the Image that slow motion tints and the level's GameButtons.
		var slowMotion = Make("LevelButtons");
		slowMotion.AddComponent<Image>();
		var buttons = slowMotion.AddComponent<GameButtons>();
		buttons.b1 = pauseButton;
		buttons.b2 = pausePanel;
		var pause = Make("PauseMenu").AddComponent<PauseMenu>();
		pause.b3 = pausePanel;
		pause.b4 = pauseButton;
		pause.Mon = Make("MusicOn", false);
		pause.Moff = Make("MusicOff");
		Make("ReloadMap").AddComponent<ReloadMap>();
		Make("Hazard").AddComponent<IfColideDestory>();
		var dropOff = Make("DropOff");
		dropOff.AddComponent<CollideWithTheBoxFinDropOff>();
		// Boxes 1 to 3 all report to the same DropOff through FinalGO.
		for (int i = 1; i <= 3; i++) Make("Box" + i).AddComponent<CollideWithThebox>().FinalGO = dropOff;
	}

	static void Vehicle(string name, bool ufo) {
		var vehicle = Make(name);
		var probed = Make("fdDomeDrone", true, vehicle);
		// For the two ufo prefabs, the collision script goes on the innermost ufo object, nested
		// as fdDomeDrone/Ufo_holder/ufo, not on the drone.
		if (ufo) probed = Make("ufo", true, Make("Ufo_holder", true, probed));
		probed.AddComponent<CollideWithAnything>();
		Resources.Add(name, vehicle);
	}
}
