/*
 * Plain data for an object in the world and its type, with a callback to run when an interaction
 * with it ends.
 */
using System;
using System.Drawing;

public class WorldObject
{
	public string Name;
	public string Description;
	public WorldObjectType Type;
	public int Icon;
	public Point Position;
	public Action OnEndInteraction;
}

public class WorldObjectType
{
	public int[] IconAnimations;
}
