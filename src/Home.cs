using UnityEngine;

public class Home : MonoBehaviour {
	
	public GUISkin	optionsSkin; //options menu gui skin

	// Use this for initialization
	void Start () {	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnGUI()
	{
		
		GUI.skin = optionsSkin;//apply our gui skin
		
		//create buttons
		int col = Screen.width/2-385;//start btn pos x
		int row = Screen.height/2-290;//start btn pos y
		int width = 40;//btn width
		int height = 40;//btn height
 		int offset = 65;//offset btn pos
 		
 		
 		// The += runs before drawing, so the button sits one offset down. With a 720 px screen, y
 		// = 360 - 290 + 65 = 135.
 		if (GUI.Button (new Rect (col, row+=offset, width, height), string.Empty))//start btn
		{		
			Application.LoadLevel("StartMenu");
		}
		
		
	
	}
}
