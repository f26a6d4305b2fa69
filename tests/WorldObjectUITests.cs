/*
 * xUnit tests that run Program.Main or Play with console output redirected, then check the printed
 * GUI calls and callback lines. xUnit creates a new class instance for each test, so each test
 * gets its own StringWriter.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class WorldObjectUITests
{
	const string Ended = "\nInteraction ended\n";
	StringWriter Output = new StringWriter();

	string Main(params string[] Args)
	{
		Console.SetOut(Output);
		Program.Main(Args);
		return Output.ToString();
	}

	[Fact]
	public void DrawsNameAndIconFramePickedByPositionAndTime()
	{
		string Drawn = Main(), Icon = new Rect(434, 128, 32, 32) + " ";
		Assert.Contains("Label " + new Rect(300, 85, 0, 0) + " Chest MiddleCenter", Drawn);
		// These two texture-coordinate rects are atlas entries 4 and 1, at x 64 and 16 of the
		// 80-wide texture. So the icon is expected to change frame over time.
		Assert.Contains(Icon + new Rect(0.8f, 0, 0.2f, 1), Drawn);
		Assert.Contains(Icon + new Rect(0.2f, 0, 0.2f, 1), Drawn);
	}

	[Fact]
	public void OkButtonReportsOk()
	{
		// No names are given, so Buttons is null and the click at (400,270) is expected to hit Ok.
		Assert.EndsWith("Choice: Ok" + Ended, Main("400", "270"));
	}

	[Fact]
	public void MissIsIgnoredAndNamedButtonReportsItsName()
	{
		// The click at (10,10) is expected to miss every button, so all three frames run and no
		// choice is printed.
		string Missed = Main("10", "10", "A", "B", "C");
		Assert.Contains("Frame 2", Missed);
		Assert.DoesNotContain("Choice", Missed);
		// B's button is expected at (250,260,100,30), which contains the click at (260,270).
		Assert.EndsWith(new Rect(250, 260, 100, 30) + " B\nChoice: B" + Ended, Main("260", "270", "A", "B", "C"));
	}

	[Fact]
	public void CustomDrawerReportsOkOnceItAnswersTrue()
	{
		Console.SetOut(Output);
		WorldObjectUI Dialog = Program.Open();
		// The drawer answers false at time 0 and true from frame 1 (time 0.5). No click is made,
		// yet Ok is still expected.
		Dialog.OnCustomOptions = R => Time.time > 0;
		Program.Play(Dialog, null);
		Assert.Contains("Frame 1", Output.ToString());
		Assert.EndsWith("Choice: Ok" + Ended, Output.ToString());
	}
}
