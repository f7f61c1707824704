using UnityEngine;

public class Play : MonoBehaviour {

	public GUISkin	optionsSkin; //options menu gui skin
	
	
	
	void OnGUI()
	{
		
		GUI.skin = optionsSkin;//apply our gui skin
		
 		// Subtracting half the button size (100x50) from the screen centre keeps it roughly
 		// centred.
 		if (GUI.Button (new Rect ( Screen.width/2 - 50 , Screen.height/2 - 50 , 100, 50), "PLAY"))//start btn
		{		
			Application.LoadLevel("Level");
			Debug.Log("Application loaded");

		}
		
		
	}
}
