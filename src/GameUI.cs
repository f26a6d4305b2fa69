/*
 * Static helpers that draw fixed-size 100x30 buttons, centred labels and scaled atlas entries
 * through Unity's GUI. Setup creates the shared centred style once, so it must run before
 * CenteredLabel.
 */
using UnityEngine;

public static class GameUI
{
	public const float ButtonWidth = 100, ButtonHeight = 30, ButtonSpacing = 10;

	public static ButtonInfo OkButton = new ButtonInfo { Name = "Ok" };

	static GUIStyle CenteredStyle;

	public static void Setup()
	{
		if(CenteredStyle == null)
		{
			CenteredStyle = new GUIStyle { alignment = TextAnchor.MiddleCenter };
		}
	}

	/// <summary>
	/// True when GUI reports a click on the button's rect, whose top-left corner is at X,Y.
	/// </summary>
	public static bool Button(float X, float Y, ButtonInfo Info)
	{
		return GUI.Button(new Rect(X, Y, ButtonWidth, ButtonHeight), Info.Name);
	}

	public static void CenteredLabel(float X, float Y, string Text)
	{
		GUI.Label(new Rect(X, Y, 0, 0), Text, CenteredStyle);
	}

	/// <summary>
	/// Converts the entry's pixel rect into 0 to 1 texture coordinates: entry x 64 of an 80x16
	/// texture gives (0.8, 0, 0.2, 1). Scale 2 then draws the 16x16 entry as 32x32.
	/// </summary>
	public static void DrawTextureScale(AnimatedTextureAtlas Atlas, int Entry, float X, float Y, float Scale)
	{
		Rect R = Atlas.Entries[Entry].Rect;
		Texture2D T = Atlas.Texture;
		GUI.DrawTextureWithTexCoords(new Rect(X, Y, R.width * Scale, R.height * Scale), T,
			new Rect(R.x / T.width, R.y / T.height, R.width / T.width, R.height / T.height));
	}
}

public class ButtonInfo
{
	public string Name;
}
