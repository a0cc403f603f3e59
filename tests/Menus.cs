/*
 * These tests click screen points (1920×1080) through Game.Play and Game.Fly. They check which
 * level the last printed screen names and what value each slider takes.
 */
using UnityEngine;
using Xunit;

public class Menus {
	[Fact]
	public void MainMenuButtonsLeadToTheirLevels()
	{
		// Each Play boots afresh at Menu, so every click here hits the first menu.
		Assert.StartsWith("level peep", Game.Screen(Game.Play("click 1200 600")));
		Assert.StartsWith("level Menu OPTIONS", Game.Screen(Game.Play("click 650 300")));
		Assert.StartsWith("level MenuINFO", Game.Screen(Game.Play("click 540 300")));
	}

	[Fact]
	public void ExitEndsTheRun()
	{
		// The exit click quits, so the second command is never read and "peep" never loads.
		string output = Game.Play("click 760 300\nclick 1200 600");
		Assert.DoesNotContain("peep", output);
		Assert.EndsWith("Info\n", output);
	}

	[Fact]
	public void OptionsLeadToControlsAndBackAndSlideFromZeroToTen()
	{
		Assert.StartsWith("level MenuCONTROLS", Game.Screen(Game.Play("level Menu OPTIONS\nclick 600 300")));
		Assert.StartsWith("level Menu\n", Game.Screen(Game.Play("level Menu OPTIONS\nclick 620 700")));
		// Slider at x 860 and width 700 over 0 to 10: a click at 1210 gives (1210 − 860) / 700 ×
		// 10 = 5, and a click at 930 gives 1.
		string sliders = Game.Screen(Game.Play("level Menu OPTIONS\nclick 1210 620\nclick 930 470"));
		Assert.Contains("HorizontalSlider [860 615 700x30] \"\" horizontalslider value 5", sliders);
		Assert.Contains("HorizontalSlider [860 465 700x30] \"\" horizontalslider value 1", sliders);
	}

	[Fact]
	public void ControlsAndInfoGoBack()
	{
		Assert.StartsWith("level Menu OPTIONS", Game.Screen(Game.Play("level MenuCONTROLS\nclick 120 800")));
		Assert.StartsWith("level Menu\n", Game.Screen(Game.Play("level MenuINFO\nclick 120 800")));
	}

	[Fact]
	public void PauseSlidersRunFromZeroToHundred()
	{
		// Slider at x 935 and width 120 over 0 to 100: a click at 995 gives 60 / 120 × 100 = 50,
		// and a click at 965 gives 25.
		string sliders = Game.Screen(Game.Play("level MenuPausa\nclick 995 620\nclick 965 700"));
		Assert.Contains("[935 615 120x30] \"\" horizontalslider value 50", sliders);
		Assert.Contains("[935 690 120x30] \"\" horizontalslider value 25", sliders);
	}

	[Fact]
	public void GameOverShowsTheScoresAndLeadsBackOrAgain()
	{
		// The extra frame lets the pending MenuGAMEOVER load and draw.
		string crashes = Game.ThreeCrashes + "wait 1\n";
		string over = Game.Screen(Game.Fly(crashes));
		Assert.StartsWith("level MenuGAMEOVER", over);
		Assert.Contains("\"Your Score: 55\"", over);
		Assert.Contains("\"Max. Score: 55\"", over);
		Assert.StartsWith("level Menu\n", Game.Screen(Game.Fly(crashes + "click 820 630")));
		string again = Game.Fly(crashes + "click 820 450\nwait 1");
		Assert.Contains("Lifes: 3", Game.Screen(again));
		// Record is still 55 after playing again within the same run.
		Assert.Equal(55, PlayerPrefs.GetInt("Record"));
	}

	[Fact]
	public void UnreadableLinesAreSaidAndTheRunGoesOn()
	{
		// The rejected lines are an unknown word, an empty line, an undefined KeyCode, a hit
		// outside "peep" and an unknown level. The run still accepts the final click.
		string output = Game.Play("jump\n\nkey Space 2\nhit COCO\nlevel Nowhere\nclick 540 300");
		Assert.Contains("can't read: jump\ncan't read: \ncan't read: key Space 2\ncan't read: hit COCO\ncan't read: level Nowhere\n", output);
		Assert.StartsWith("level MenuINFO", Game.Screen(output));
	}
}
