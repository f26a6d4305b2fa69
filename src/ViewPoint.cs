/*
 * Holds a 2D position paired with a message string.
 */
using UnityEngine;

public class ViewPoint
{
	public Vector2 Position;
	public string Message;
}
