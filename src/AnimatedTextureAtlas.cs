/*
 * Holds one texture, the sub-rectangles cut from it, and animations, each a list of frame numbers
 * shown for a fixed time each.
 */
using UnityEngine;

public class AnimatedTextureAtlas
{
	public Texture2D Texture;
	public TextureAtlasEntry[] Entries;
	public TextureAnimationEntry[] Animations;
}

public class TextureAtlasEntry
{
	public Rect Rect;
}

public class TextureAnimationEntry
{
	public int[] Frames;
	// Seconds a frame.
	public float FrameRate;

	public int NumFrames
	{
		get { return Frames.Length; }
	}
}
