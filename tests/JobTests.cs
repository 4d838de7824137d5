/*
 * Runs the example with scripted commands and checks its printed lines: the splash load's frame
 * count, the run button, animator values from the joystick, tutorial timing, and that reloading
 * leaves an earlier player untouched.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class JobTests {
	static string[] run(string input, string name = "Player") {
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		Program.Run(new[] { "Level", name }, new StringReader(input));
		return output.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries);
	}

	[Fact]
	public void SplashLoadsLevelAfterFillAndFade() {
		Assert.Equal("Level loaded after 203 frames", run("")[0]);
	}

	[Fact]
	public void RunButtonToggles() {
		string[] lines = run("run\nmove 0 0.9\nrun\nmove 0 0.9");
		// Each run command prints a Run line before its status line, so indices 1 and 4 hold those
		// lines and 3 and 6 follow the moves.
		Assert.Equal(new[] { "Run True", "walking=0.9 run=True walk=False speed=10 progress=1", "Run False", "walking=0.9 run=False walk=True speed=7 progress=1" }, new[] { lines[1], lines[3], lines[4], lines[6] });
	}

	[Theory]
	[InlineData("Player", "move 0 0.9\nend", "walking=0 walk=False run=False speed=7")]
	[InlineData("Player", "move 0.5 0.4\nmove 0.2 -0.2", "walking=-0.2 walk=True run=False horizontal=0.5 speed=7")]
	[InlineData("Player", "move 0 0.4\nmove -0.4 0.2", "walking=0.2 walk=True run=False horizontal=-0.4 speed=7")]
	[InlineData("Player", "run\nmove 0 0.9\nmove 0 0.4", "walking=0.4 run=False walk=True speed=7")]
	[InlineData("Player", "move 0 0.9\nmove 0 0", "walking=0 walk=True run=False speed=7")]
	[InlineData("Baby", "move 0 0.9", "walking=0.9 walk=True run=False speed=2")]
	[InlineData("Player", "jump\nmove 0 0.9", " speed=0")]
	public void JoystickAnimatesPlayer(string name, string input, string expected) {
		string[] lines = run(input, name);
		Assert.Equal(expected + " progress=1", lines[lines.Length - 1]);
	}

	[Fact]
	public void TutorialStepEndsTwoSecondsAfterFirstMove() {
		string[] lines = run("move 0 0.4\nmove 0 0.4\nwait 1.9\nwait 0.1");
		// [^1..] takes the last character, the progress digit, of the status lines after the two
		// waits.
		Assert.Equal(new[] { "1", "2" }, new[] { lines[3][^1..], lines[4][^1..] });
	}

	[Fact]
	public void UnloadedLevelNoLongerHearsJoystick() {
		GameObject first = Program.Run(new[] { "Level" }, new StringReader(""));
		run("move 0 0.9");
		Assert.Empty(first.GetComponent<Animator>().values);
	}
}
