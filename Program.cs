// The start: does the engine's part for one world object's dialog. Arguments: X Y [NAME...]
using System;
using System.Drawing;
using System.Reflection;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Builds a sample chest dialog. The chest's type plays animation 0, which cycles atlas entries
	/// 1 to 4 at 0.5 seconds each. The atlas is five 16x16 entries placed side by side in an 80x16
	/// texture.
	/// </summary>
	public static WorldObjectUI Open()
	{
		return new WorldObjectUI
		{
			WorldObject = new WorldObject
			{
				Name = "Chest",
				Description = "An old chest.",
				Type = new WorldObjectType { IconAnimations = new[] { 0 } },
				Position = new Point(1, 2),
				OnEndInteraction = () => Console.WriteLine("Interaction ended")
			},
			WorldObjectTexture = new AnimatedTextureAtlas
			{
				Texture = new Texture2D { width = 80, height = 16 },
				Entries = Array.ConvertAll(new[] { 0, 16, 32, 48, 64 },
					X => new TextureAtlasEntry { Rect = new Rect(X, 0, 16, 16) }),
				Animations = new[] { new TextureAnimationEntry { Frames = new[] { 1, 2, 3, 4 }, FrameRate = 0.5f } }
			},
			DialogRect = new Rect(100, 100, 400, 200),
			TitleRect = new Rect(100, 70, 400, 30),
			TextRect = new Rect(110, 110, 280, 100),
			IconRect = new Rect(450, 160, 0, 0),
			OnChoice = Choice => Console.WriteLine("Choice: " + Choice)
		};
	}

	/// <summary>
	/// Calls the non-public OnGUI through reflection for up to three frames. The loop stops early
	/// once the dialog's gameObject is marked destroyed.
	/// </summary>
	public static void Play(WorldObjectUI Dialog, (float, float)? Click)
	{
		MethodInfo OnGUI = typeof(WorldObjectUI).GetMethod("OnGUI", BindingFlags.NonPublic | BindingFlags.Instance);
		for(int Frame = 0; Frame < 3 && !Dialog.gameObject.Destroyed; ++Frame)
		{
			Console.WriteLine("Frame " + Frame);
			// Gives the times 0, 0.5 and 1.0, so each frame lands on the next animation step.
			Time.time = Frame * 0.5f;
			// The click is offered on frame 1 only, so a button can be hit at most once. Frames 0
			// and 2 run without a click.
			GUI.Click = Frame == 1 ? Click : null;
			OnGUI.Invoke(Dialog, null);
		}
	}

	public static void Main(string[] Args)
	{
		WorldObjectUI Dialog = Open();
		// Every argument after the first two becomes a button name. With two or fewer arguments,
		// Buttons stays null.
		Dialog.Buttons = Args.Length > 2 ? Array.ConvertAll(Args[2..], Name => new ButtonInfo { Name = Name }) : null;
		// With fewer than two arguments no click is made. Otherwise the first two arguments are
		// parsed as the click's X and Y.
		Play(Dialog, Args.Length < 2 ? null : (float.Parse(Args[0]), float.Parse(Args[1])));
	}
}
