/*
 * Draws a dialog for a world object on each GUI pass: boxes, the object's centred name, its
 * description, an optional animated icon, then choice controls. The controls come from a custom
 * callback, a lone Ok button when Buttons is null, or a row of Buttons. Any choice is passed to
 * OnChoice, then the dialog is destroyed and the object's OnEndInteraction fires.
 */
using UnityEngine;
using System;

public class WorldObjectUI : UIDialog
{
	public Action<string> OnChoice;
	/// <summary>
	/// Draws caller-supplied controls inside DialogRect; returning true closes the dialog as if Ok
	/// were chosen.
	/// </summary>
	public Func<Rect, bool> OnCustomOptions;

	public AnimatedTextureAtlas WorldObjectTexture;

	public WorldObject WorldObject;

	public Rect DialogRect;
	public Rect TitleRect;
	public Rect TextRect;
	public Rect IconRect;

	public bool ShowIcon = true;

	public ButtonInfo[] Buttons
	{
		get;
		set;
	}

	void ShowOptions ()
	{
		if(OnCustomOptions != null)
		{
			if(OnCustomOptions(DialogRect))
			{
				if(OnChoice != null)
				{
					OnChoice("Ok");
				}
				GameObject.Destroy(gameObject);
				
				if(WorldObject.OnEndInteraction != null)
				{
					WorldObject.OnEndInteraction();
				}
			}
		}
		else if(Buttons == null)
		{
			if(GameUI.Button(DialogRect.x + DialogRect.width - GameUI.ButtonSpacing - GameUI.ButtonWidth,
				DialogRect.y + DialogRect.height - GameUI.ButtonSpacing - GameUI.ButtonHeight,
				GameUI.OkButton))
			{
				if(OnChoice != null)
				{
					OnChoice("Ok");
				}
				GameObject.Destroy(gameObject);

				if(WorldObject.OnEndInteraction != null)
				{
					WorldObject.OnEndInteraction();
				}
			}
		}
		else
		{
			// Sets the step so the first button starts and the last one ends ButtonSpacing inside
			// the dialog edges; for example, width 400, spacing 10, button width 100 and three
			// buttons give a step of 140.
			float SpaceBetweenButtons = ((DialogRect.width - GameUI.ButtonSpacing * 2) - GameUI.ButtonWidth) / (Buttons.Length - 1);
			float CurrentX = DialogRect.x + GameUI.ButtonSpacing;
			float Y = DialogRect.y + DialogRect.height - GameUI.ButtonSpacing - GameUI.ButtonHeight;

			for(int i = 0; i < Buttons.Length; ++i)
			{
				if(GameUI.Button(CurrentX, Y, Buttons[i]))
				{
					if(OnChoice != null)
					{
						OnChoice(Buttons[i].Name);
					}
					GameObject.Destroy(gameObject);
					
					if(WorldObject.OnEndInteraction != null)
					{
						WorldObject.OnEndInteraction();
					}
	
					break;
				}

				CurrentX += SpaceBetweenButtons;
			}
		}
	}

	void OnGUI()
	{
		GameUI.Setup();
		
		GUI.Box(DialogRect, string.Empty);
		GUI.Box(TitleRect, string.Empty);
		
		GameUI.CenteredLabel(TitleRect.x + TitleRect.width * 0.5f,
		                     TitleRect.y + TitleRect.height * 0.5f,
		                     WorldObject.Name);

		GUI.TextArea(TextRect, WorldObject.Description);

		if(ShowIcon)
		{
			// FrameRate acts as seconds per frame, and adding the position sum staggers the phase
			// between objects; for example, rate 0.25 at time 1.1 gives 4, plus position (2,3)
			// makes 9, which wraps to frame 1 of four.
			AnimatedTextureAtlas Atlas = WorldObjectTexture;
			
			// Get the object's icon animation.
			TextureAnimationEntry Animation = Atlas
				.Animations[WorldObject.Type.IconAnimations[WorldObject.Icon]];
			
			// Get the frame index.
			int FrameIndex = (WorldObject.Position.X + WorldObject.Position.Y
			                  + Mathf.FloorToInt(Time.time / Animation.FrameRate))
				% Animation.NumFrames;
			
			// Get the frame rectangle.
			Rect FrameRect = Atlas.Entries[Animation.Frames[FrameIndex]].Rect;
			
			float Scale = 2f;
			
			// Centres the doubled frame horizontally on IconRect.x, with its bottom edge on
			// IconRect.y.
			GameUI.DrawTextureScale (Atlas,
			                         Animation.Frames[FrameIndex],
			                         IconRect.x - Scale * FrameRect.width / 2.0f,
			                         IconRect.y - Scale * FrameRect.height,
			                         Scale);
		}

		ShowOptions();
	}
}
