/*
 * These tests exercise flight in the "peep" level by driving Program.Run through Game.Fly, which
 * first clicks Play on the menu. They then read the PlayerPrefs values and printed screens, and
 * take the player's position from the last "player" line. Each Fly boots a fresh run, so prefs
 * read afterwards belong only to that run. All frames are 1/60 s.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class Flight {
	/// <summary>
	/// This returns the x, y and z of the last printed player position.
	/// </summary>
	static float[] After(string commands)
	{
		return Game.Position(Game.Fly(commands));
	}

	[Fact]
	public void SpeedAndTurnRateGrowEachFrame()
	{
		Game.Fly("wait 100");
		// The test expects 26 after the 100 frames: 25 plus 0.01 a frame.
		Assert.Equal(26f, PlayerPrefs.GetFloat("MoveSpeed"), 3);
		Assert.Equal(55f, PlayerPrefs.GetFloat("TurnSpeed"), 3);
	}

	[Fact]
	public void ArrowsTurnAndZXRoll()
	{
		float[] straight = After("wait 30");
		// The test expects straight flight to keep x at exactly 0.
		Assert.Equal(0, straight[0]);
		Assert.True(After("key LeftArrow 30")[0] < -1);
		Assert.True(After("key RightArrow 30")[0] > 1);
		Assert.True(After("key UpArrow 30")[1] < straight[1] - 1);
		Assert.True(After("key DownArrow 30")[1] > straight[1] + 1);
		// After rolling with Z or X, pitching up drifts sideways, to +x after Z and to -x after X.
		Assert.True(After("key Z 30\nkey UpArrow 30")[0] > 0.5);
		Assert.True(After("key X 30\nkey UpArrow 30")[0] < -0.5);
	}

	[Fact]
	public void StickTurnsByHowFarItIsPushedOutsideItsDeadZone()
	{
		// The axis command runs one frame and the wait runs 29, so the turn lasts 30 frames, the
		// same as the key tests.
		Assert.True(After("axis JHorizontal 1\nwait 29")[0] > 1);
		Assert.Equal(100, PlayerPrefs.GetFloat("X_Force"));
		float half = After("axis JHorizontal -0.5\nwait 29")[0];
		Assert.True(half < -0.5 && half > After("axis JHorizontal -1\nwait 29")[0]);
		// The test expects a push of 0.0001 to leave x at exactly 0.
		Assert.Equal(0, After("axis JHorizontal 0.0001\nwait 29")[0]);
		float straight = After("wait 30")[1];
		Assert.True(After("axis JVertical 1\nwait 29")[1] < straight - 1);
		Assert.Equal(100, PlayerPrefs.GetFloat("Y_Force"));
		Assert.True(After("axis JZeta -1\nwait 29\naxis JVertical 1\nwait 29")[0] > 0.5);
		Assert.Equal(-100, PlayerPrefs.GetFloat("Z_Force"));
	}

	[Fact]
	public void QSpeedsUpToHundredAndABrakes()
	{
		Game.Fly("key Q 9\nwait 1");
		Assert.Equal(100.01f, PlayerPrefs.GetFloat("MoveSpeed"), 3);
		Assert.Equal(200, PlayerPrefs.GetFloat("TurnSpeed"));
		Game.Fly("key A 1\nwait 1");
		Assert.Equal(-7.489f, PlayerPrefs.GetFloat("MoveSpeed"), 3);
	}

	[Theory]
	[InlineData("COCO", 1000, 0)]
	[InlineData("BAD1", -500, 0)]
	[InlineData("SHIELD", 500, 0)]
	[InlineData("TIME", 500, 10)]
	[InlineData("BAD2", -500, -10)]
	public void PickupsChangeScoreAndTime(string tag, int score, float time)
	{
		// The pickup run also spans 32 frames (one hit frame plus 31 waits). Speed-based scoring
		// therefore matches the baseline, and only the pickup's effect differs.
		Game.Fly("wait 32");
		int plainScore = PlayerPrefs.GetInt("Puntuacion");
		float plainTime = PlayerPrefs.GetFloat("TIMELEFT");
		string output = Game.Fly("hit " + tag + "\nwait 31");
		Assert.Contains(score > 0 ? "audio: plays GoodSound once" : "audio: plays BadSound once", output);
		Assert.Equal(plainScore + score, PlayerPrefs.GetInt("Puntuacion"));
		Assert.Equal(plainTime + time, PlayerPrefs.GetFloat("TIMELEFT"), 2);
	}

	[Theory]
	[InlineData("SLOW", 2f / 3)]
	[InlineData("BAD3", 4f / 3)]
	public void SlowTakesAThirdOfTheSpeedAndBad3AddsOne(string tag, float share)
	{
		Game.Fly("hit " + tag);
		// With SLOW the expected value is 25 × 2/3 + 0.01 ≈ 16.677, and with BAD3 it is 25 × 4/3 +
		// 0.01 ≈ 33.343.
		Assert.Equal(25 * share + 0.01f, PlayerPrefs.GetFloat("MoveSpeed"), 3);
		Game.Fly("hit " + tag + "\nwait 31");
		// For SLOW: 500 + 31/60 × (16.667 + 0.32) ≈ 508.78, which rounds to 509.
		Assert.Equal((int)System.Math.Round(500 + 31f / 60 * (25 * share + 0.32f)), PlayerPrefs.GetInt("Puntuacion"));
	}

	[Fact]
	public void HudShowsLivesSpeedAndRecord()
	{
		Assert.Contains("Label [200 160 400x400] \"   Lifes: 3\\n   Speed: 25\\n   Record: 0\\n\" label", Game.Screen(Game.Fly("wait 1")));
	}

	[Fact]
	public void CrashOrTheCountdownRunningOutCostsALife()
	{
		// After the crash frame, the test expects the position near the spawn point.
		string screen = Game.Screen(Game.Fly("key LeftArrow 30\nhit Untagged"));
		Assert.Contains("Lifes: 2", screen);
		Assert.Contains("player (0.00, 170.88, -434.60)", screen);
		Assert.Equal(2, PlayerPrefs.GetInt("Vidas"));
		// This fresh run has no crash, and its 600010 frames (about 10000 s) must also end with 2
		// lives.
		Game.Fly("wait 600010");
		Assert.Equal(2, PlayerPrefs.GetInt("Vidas"));
	}

	[Fact]
	public void CrashesWithinFiftyFramesCostOneLife()
	{
		// The second hit comes 49 frames after the first and costs nothing. In the next run the
		// gap is 50 frames, and both hits count.
		Game.Fly("hit Untagged\nwait 48\nhit Untagged");
		Assert.Equal(2, PlayerPrefs.GetInt("Vidas"));
		Game.Fly("hit Untagged\nwait 49\nhit Untagged");
		Assert.Equal(1, PlayerPrefs.GetInt("Vidas"));
	}

	[Fact]
	public void ShieldShowsOnTheHudAndTakesOneCrash()
	{
		Assert.Contains("Shield ON!", Game.Screen(Game.Fly("hit SHIELD")));
		string shielded = Game.Screen(Game.Fly("hit SHIELD\nhit Untagged"));
		Assert.DoesNotContain("Shield ON!", shielded);
		Assert.Contains("Lifes: 3", shielded);
		Assert.True(Game.Position(shielded)[2] < -445);
		Assert.Equal(25.01f / 3 + 0.01f, PlayerPrefs.GetFloat("MoveSpeed"), 3);
		Game.Fly("hit SHIELD\nhit Untagged\nwait 50\nhit Untagged");
		Assert.Equal(2, PlayerPrefs.GetInt("Vidas"));
	}

	[Fact]
	public void Bad1SwingsTheViewColoursAndPlaysTheSpecialTrackForTwelveSeconds()
	{
		// After BAD1, cumulative frames at each screen are 1, 2, 8, 10, 718 and 723. Twelve
		// seconds is 720 frames, which falls between the last two screens.
		string[] screens = Game.Fly("hit BAD1\nwait 1\nwait 6\nwait 2\nwait 708\nwait 5").Split("level peep");
		// What a command plays is printed before its screen, so at the end of the one before.
		Assert.EndsWith("audio: stops peep music\naudio: plays special track, looping\n", screens[1]);
		Assert.Contains("FOV 95 colour RGBA(255, 255, 255, 255)", screens[2]);
		Assert.Contains("FOV 100", screens[3]);
		Assert.Contains("FOV 70", screens[4]);
		Assert.Matches(@"colour RGBA\(\d+, \d+, \d+, 128\)", screens[5]);
		// At frame 718 the FOV must not yet be back to 90.
		Assert.DoesNotContain("FOV 90", screens[6]);
		Assert.DoesNotContain("audio", screens[5]);
		Assert.EndsWith("audio: stops special track\naudio: plays peep music, looping\n", screens[6]);
		Assert.Contains("FOV 90 colour RGBA(255, 255, 255, 255)", screens[7]);
		Assert.Equal(0, PlayerPrefs.GetInt("EPI"));
	}

	[Fact]
	public void MusicPlaysInTheLevelAndStopsAtGameOver()
	{
		string output = Game.Fly(Game.ThreeCrashes);
		// A "peep" screen must follow the start of the music.
		Assert.Contains("level peep\n", output.Substring(output.IndexOf("audio: plays peep music, looping")));
		Assert.Contains("audio: plays GameOverSound once\naudio: stops peep music\nlevel MenuGAMEOVER", output);
	}
}
