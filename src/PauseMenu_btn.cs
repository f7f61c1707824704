using UnityEngine;

public class PauseMenu_btn : MonoBehaviour
{
	public GUISkin	optionsSkin; //options menu gui skin
	public GameObject 	PlayerScript;
	public GameObject 	PlayerScript2;
	public GameObject 	PlayerScript3;
	public GameObject 	Score;
	public GameObject 	GameOver;
	public GameObject 	pause;
	
	void OnGUI()
	{
		
		GUI.skin = optionsSkin;//apply our gui skin
		
		//create buttons
		int col = Screen.width/2-105;//start btn pos x
		int row = Screen.height/2-160;//start btn pos y
		int width = 210;//btn width
		int height = 80;//btn height
 		int offset = 80;//offset btn pos
 		
 		
 		// Undoes the pause: it hides the panel, gives back driving and tilt input to the player
 		// cars and tilt input to the AI cars, and brings back the pause button.
 		if (GUI.Button (new Rect (col, row, width, height), "RESUME"))//start btn
		{		
			GameOver.active=false;
			
			PlayerScript.GetComponent<AccelerometerInput> ().enabled = true;
			PlayerScript2.GetComponent<AccelerometerInput> ().enabled = true;
			PlayerScript3.GetComponent<AccelerometerInput> ().enabled = true;
			PlayerScript.GetComponent<NewDriving> ().enabled = true;
			PlayerScript2.GetComponent<NewDriving> ().enabled = true;
			PlayerScript3.GetComponent<NewDriving> ().enabled = true;
			pause.GetComponent<PauseMenu> ().enabled = true;
			PauseMenu menu = pause.GetComponent<PauseMenu> ();
			foreach (GameObject car in new GameObject[] {menu.AIcar1, menu.AIcar2, menu.AIcar3, menu.AIcar4, menu.AIcar5,
				menu.AIcar6, menu.AIcar7, menu.AIcar8, menu.AIcar9, menu.AIcar10, menu.AIcar11, menu.AIcar12, menu.AIcar13,
				menu.AIcar14, menu.AIcar15, menu.AIcar16, menu.AIcar17, menu.AIcar18, menu.AIcar19, menu.AIcar20})
				car.GetComponent<AccelerometerInput> ().enabled = true;
			
			// This is the counterpart of the stopScoreUpdate message sent when pausing.
			Score.SendMessage("stopScoreResume");
		}
		
		
			// row grows by offset before each later button. On a 720 px screen, RESUME, TUTORIAL,
			// MENU and EXIT sit at y 200, 280, 360 and 440.
			if (GUI.Button(new Rect(col, row+=offset, width, height), "TUTORIAL"))//options btn
		{
			Application.LoadLevel("Tutorial");
		}
		
		if (GUI.Button(new Rect(col, row+=offset, width, height), "MENU"))//options btn
		{
			Application.LoadLevel("StartMenu");
		}
		
		if (GUI.Button(new Rect(col, row+=offset, width, height), "EXIT"))//exit btn
		{
			Application.Quit();
		}
		
	
		
	}
}
