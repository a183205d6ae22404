// Plays the Unity engine's part: builds the scene, runs a frame a line of standard input, prints it.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
// Each argument is a KEY=number pair saved as a preference before any scene loads, so "SOUND=0"
// makes PlayerPrefs.GetInt for "SOUND" give 0; an argument without '=' or with a non-integer value
// throws.
foreach (var pref in args.Select(arg => arg.Split('='))) {
	PlayerPrefs.saved[pref[0]] = int.Parse(pref[1]);
}
// Taps are matched against GUI rectangles in these pixel sizes, and with timeScale 1 each frame's
// deltaTime is 0.1.
Screen.width = 1920;
Screen.height = 1080;
Time.frameTime = 0.1f;
Application.levels = new[] { "Menu", "Game" };
MonoBehaviour[] scene = null;
playerController player = null;
imageColor loading = null;
UnityAdShow ads = null;
Load(1);

string line;
for (int frame = 1; (line = Console.ReadLine()) != null; frame++) {
	// Keys and the tap last one frame, but tilt is never cleared, so one tilt word holds until a
	// later one changes it.
	Input.keys.Clear();
	Input.tap = null;
	GUI.drawn.Clear();
	foreach (var word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries)) {
		// "tap=1850,50" gives [1850, 50]; a word without '=' gives an empty array, which only tilt
		// and tap index into.
		var value = word.Split('=', ',').Skip(1).Select(float.Parse).ToArray();
		switch (word.Split('=')[0]) {
			case "esc": Input.keys.Add(KeyCode.Escape); break;
			case "left": Input.keys.Add(KeyCode.LeftArrow); break;
			case "right": Input.keys.Add(KeyCode.RightArrow); break;
			case "tilt": Input.acceleration = new Vector3(value[0], 0, 0); break;
			case "tap": Input.tap = new Vector3(value[0], value[1], 0); break;
			case "fwd": player.movefwd(); break;
			case "ad": ads.adshow(); break;
			case "kill": GameManager.ENEMIES_KILLED++; break;
		}
	}
	Send("FixedUpdate");
	Send("Update");
	// After the update messages each coroutine advances one step per frame, whatever it yields,
	// and is dropped once it finishes.
	foreach (var behaviour in scene) {
		behaviour.coroutines.RemoveAll(routine => !routine.MoveNext());
	}
	Send("OnGUI");
	var at = player.transform.position;
	Console.WriteLine($"frame {frame} timeScale={Time.timeScale} paused={GameManager.GAME_PAUSED}"
		+ $" kills={GameManager.ENEMIES_KILLED}/{GameManager.ENEMIES_TO_BE_KILLED} drawn={string.Join("+", GUI.drawn.Select(texture => texture.name).DefaultIfEmpty("none"))}"
		+ $" pos={at.x:0.00},{at.y:0.00},{at.z:0.00} loading={loading.image.activeSelf && loading.images.activeSelf}"
		+ $" fill={loading.ima.fillAmount:0.00} sound={(AudioListener.pause ? "off" : "on")}");
	// A LoadLevel call made during the frame is applied only after the frame's line is printed, so
	// that line still shows the old scene.
	if (Application.requested is int level) {
		Application.requested = null;
		Load(level);
	}
}

// Every level gets the game's scene: the menu's is not in these files.
void Load(int level) {
	Application.loadedLevel = level;
	player = new playerController { player = new GameObject() };
	loading = new imageColor { ima = new Image(), image = new GameObject(), images = new GameObject() };
	ads = new UnityAdShow();
	var gui = new gamesGui { pauseDialog = new Texture2D { name = "pauseDialog" }, MissionComplete = new Texture2D { name = "MissionComplete" }, GamePlayControlls = new GameObject() };
	// Messages reach the behaviours in this array order, GameManager first.
	scene = new MonoBehaviour[] { new GameManager(), gui, player, loading, ads };
	Send("Awake");
	Send("Start");
	Console.WriteLine($"level {level} {Application.loadedLevelName} sleepTimeout={Screen.sleepTimeout}");
}

void Send(string message) {
	foreach (var behaviour in scene) {
		behaviour.SendMessage(message);
	}
}
