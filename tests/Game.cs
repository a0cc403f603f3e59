using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Drives the start as a player does: commands in, what it printed out.</summary>
static class Game {
	/// <summary>Three crashes, far enough apart, after three frames of Q.</summary>
	public const string ThreeCrashes = "key Q 3\nhit Untagged\nwait 50\nhit Untagged\nwait 50\nhit Untagged\n";

	public static string Play(string commands)
	{
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		Program.Run(new StringReader(commands));
		return output.ToString();
	}

	/// <summary>Plays after pressing Play on the main menu.</summary>
	public static string Fly(string commands)
	{
		return Play("click 1200 600\n" + commands);
	}

	/// <summary>The last screen printed.</summary>
	public static string Screen(string output)
	{
		return output.Substring(output.LastIndexOf("level "));
	}

	public static float[] Position(string output)
	{
		Match last = Regex.Matches(output, @"player \((.+?), (.+?), (.+?)\)").Last();
		return new[] { 1, 2, 3 }.Select(i => float.Parse(last.Groups[i].Value)).ToArray();
	}
}
