/*
 * Draws background at native size at top-left, plus a mirrored copy against the right edge.
 */
using UnityEngine;

public class Normal_Flip_bg : MonoBehaviour
{
	public Texture2D background;
 
	
	void OnGUI()
	{       
		GUI.DrawTexture(new Rect(0, 0, background.width, background.height), background);
		// A negative width flips the texture horizontally, so the copy spans from Screen.width
		// minus the texture width to Screen.width.
		GUI.DrawTexture(new Rect(Screen.width, 0, -background.width, background.height), background);
		
	}
}
