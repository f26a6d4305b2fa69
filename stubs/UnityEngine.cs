// Stand-in for the Unity engine: only what the game calls. Its GUI prints each call.
using System;

namespace UnityEngine
{
	public struct Vector2
	{
	}

	public record struct Rect(float x, float y, float width, float height);

	public class GameObject
	{
		public bool Destroyed;

		/// <summary>
		/// Marks the object destroyed at once, unlike Unity, which delays destruction until the end
		/// of the current frame.
		/// </summary>
		public static void Destroy(GameObject Object)
		{
			Object.Destroyed = true;
		}
	}

	public class MonoBehaviour
	{
		public GameObject gameObject = new GameObject();
	}

	public static class Time
	{
		public static float time;
	}

	public static class Mathf
	{
		public static int FloorToInt(float F)
		{
			return (int)Math.Floor(F);
		}
	}

	public class Texture2D
	{
		public int width, height;
	}

	public enum TextAnchor
	{
		MiddleCenter
	}

	public class GUIStyle
	{
		public TextAnchor alignment;
	}

	public static class GUI
	{
		public static (float X, float Y)? Click;

		static void Draw(string Call, Rect R, object Text)
		{
			Console.WriteLine(Call + " " + R + " " + Text);
		}

		public static void Box(Rect R, string Text)
		{
			Draw("Box", R, Text);
		}

		public static void TextArea(Rect R, string Text)
		{
			Draw("TextArea", R, Text);
		}

		public static void Label(Rect R, string Text, GUIStyle Style)
		{
			Draw("Label", R, Text + " " + Style.alignment);
		}

		public static bool Button(Rect R, string Text)
		{
			Draw("Button", R, Text);
			return Click is (float X, float Y) && X >= R.x && X < R.x + R.width && Y >= R.y && Y < R.y + R.height;
		}

		public static void DrawTextureWithTexCoords(Rect R, Texture2D Image, Rect TexCoords)
		{
			Draw("DrawTexture", R, TexCoords);
		}
	}
}
