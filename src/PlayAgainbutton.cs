using UnityEngine;

public class PlayAgainbutton : MonoBehaviour {
	
	AudioClip gameover;
	public GUISkin	optionsSkin; //options menu gui skin
	
	void OnGUI()
	{
		
		GUI.skin = optionsSkin;//apply our gui skin
		
		//create buttons
		int col = Screen.width/2-100;//start btn pos x
		int row = Screen.height/2-100;//start btn pos y
		int width = 200;//btn width
		int height = 80;//btn height
 		int offset = 100;//offset btn pos
 		
 		
 		if (GUI.Button (new Rect (col, row, width, height), "Home"))//start btn
		{		
			Application.LoadLevel("StartMenu");
		}
		
		
		// Buttons stack 100 px apart. On a 720 px screen, Home, PlayAgain and Exit sit at y 260,
		// 360 and 460.
		if (GUI.Button(new Rect(col, row+=offset, width, height), "PlayAgain"))//options btn
		{
			Application.LoadLevel("Level");
		}
		
		if (GUI.Button(new Rect(col, row+=offset, width, height), "Exit"))//exit btn
		{
			Application.Quit();
		}
	}

}
