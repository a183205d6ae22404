/*
 * Runs the built Example.dll in a child process per test, feeding one input line per frame and
 * checking the printed frame and level lines. Run writes the whole input and closes standard
 * input, so the example runs until its lines run out; Frame picks one frame's line, Position its
 * pos field, and Lines repeats an input line.
 */
using System;
using System.Diagnostics;
using System.Linq;
using Xunit;

// Each test runs the example as a user does, in a process of its own, so no static state leaks.
public class GameTests {
	const string Paused = "timeScale=0 paused=True kills=0/32 drawn=pauseDialog ", Running = "timeScale=1 paused=False kills=0/32 drawn=none ";

	static string[] Run(string input, string prefs = "") {
		var start = new ProcessStartInfo("dotnet", $"\"{AppContext.BaseDirectory}Example.dll\" {prefs}") { RedirectStandardInput = true, RedirectStandardOutput = true };
		using var process = Process.Start(start);
		process.StandardInput.Write(input);
		process.StandardInput.Close();
		return process.StandardOutput.ReadToEnd().Split('\n');
	}

	/// <summary>
	/// The trailing space keeps frame 1 from matching frame 10; Single throws unless exactly one
	/// line fits.
	/// </summary>
	static string Frame(string[] output, int frame) => output.Single(line => line.StartsWith($"frame {frame} "));

	/// <summary>
	/// Field 6 is pos, after frame, number, timeScale, paused, kills and drawn; texture names are
	/// joined with '+', so drawn holds no space.
	/// </summary>
	static string Position(string[] output, int frame) => Frame(output, frame).Split(' ')[6];

	static string Lines(string line, int count) => string.Concat(Enumerable.Repeat(line + "\n", count));

	[Fact]
	public void SceneStartResetsTheGame() {
		// Three kills, a pause tap, then a tap at 900,600: frame 4 must show kills back at 0 and
		// time running.
		var output = Run("kill kill kill\ntap=1850,50\ntap=900,600\n\n");
		Assert.Contains("timeScale=0 paused=True kills=3/32 ", Frame(output, 2));
		Assert.Contains(Running, Frame(output, 4));
	}

	[Fact]
	public void SoundSettingTurnsSoundOff() {
		Assert.EndsWith(" sound=off", Frame(Run("\n", "SOUND=0"), 1));
		Assert.EndsWith(" sound=on", Frame(Run("\n"), 1));
	}

	[Fact]
	public void PauseButtonStopsTimeAndTheDialogResumesOrLoadsTheMenu() {
		var output = Run("tap=1850,50\ntap=1300,600\n\ntap=1850,50\ntap=500,600\n");
		Assert.Contains(Paused, Frame(output, 1));
		Assert.Contains(Running, Frame(output, 3));
		Assert.Contains(Paused, Frame(output, 4));
		Assert.Single(output, "AdBuddiz: ad shows");
		Assert.Contains("level 0 Menu sleepTimeout=-1", output);
	}

	[Fact]
	public void EscapePausesAndSecondEscapeResumes() {
		var output = Run("esc\n\nesc\n\ntap=1850,50\n");
		Assert.Contains("AdBuddiz: ad shows", output);
		Assert.Contains(Paused, Frame(output, 1));
		Assert.Equal(Position(output, 1), Position(output, 2));
		Assert.Contains(Running, Frame(output, 3));
		Assert.NotEqual(Position(output, 3), Position(output, 4));
		Assert.Contains(Paused, Frame(output, 5));
	}

	[Fact]
	public void MissionCompleteStopsTimeAndItsButtonsLoadLevels() {
		// Kills fill frames 1 to 32, frame 34 taps 1200,500, and the second run of 32 kills ends
		// in frame 67 before frame 68 taps 600,500.
		var output = Run(Lines("kill", 32) + "\ntap=1200,500\n\n" + Lines("kill", 32) + "tap=600,500\n");
		Assert.Contains("timeScale=0 paused=False kills=32/32 drawn=MissionComplete ", Frame(output, 32));
		Assert.Contains(Running, Frame(output, 35));
		Assert.Contains("timeScale=0 paused=False kills=32/32 drawn=MissionComplete ", Frame(output, 67));
		Assert.Contains("level 0 Menu sleepTimeout=-1", output);
	}

	[Fact]
	public void AdButtonShowsAUnityAd() {
		Assert.Contains("Unity Ads: ad shows", Run("ad\n"));
	}

	[Fact]
	public void LoadingBarShowsAfterOneSecondAndWraps() {
		// Fill steps 0.06 a frame: frame 25 is 0.06 plus fifteen steps, frame 26 wraps to 0, and
		// after the pause tap in frame 28 frame 29 holds 0.12, one step short of 0.18.
		var output = Run(Lines("", 27) + "tap=1850,50\n\n");
		Assert.Subset(output.ToHashSet(), new[] { "AdBuddiz: ads cached", "Heyzap: ad fetched", "AppLovin: ad preloaded" }.ToHashSet());
		Assert.Contains(" loading=False fill=0.00 ", Frame(output, 9));
		Assert.Contains(" loading=True fill=0.06 ", Frame(output, 10));
		Assert.Contains(" loading=True fill=0.96 ", Frame(output, 25));
		Assert.Contains(" loading=True fill=0.00 ", Frame(output, 26));
		Assert.Contains(" fill=0.12 ", Frame(output, 29));
	}

	[Fact]
	public void PlayerDrivesTurnsWithTheTiltAndKeepsTheScreenAwake() {
		// Frame 2 adds 2.00 to z; after ten tilted frames the heading lies along x, so frame 13
		// adds 2.00 to x, and once paused in frame 14 the position stays put in frame 15.
		var output = Run("\nfwd\n" + Lines("tilt=1", 10) + "tilt=0\ntap=1850,50\n\n");
		Assert.Contains("level 1 Game sleepTimeout=-1", output);
		Assert.Contains(" pos=0.00,0.00,1.17 ", Frame(output, 1));
		Assert.Contains(" pos=0.00,0.00,3.17 ", Frame(output, 2));
		Assert.Contains(" pos=13.71,0.00,14.87 ", Frame(output, 12));
		Assert.Contains(" pos=15.71,0.00,14.87 ", Frame(output, 13));
		Assert.Equal(Position(output, 14), Position(output, 15));
	}
}
