/*
 * Draws one image button that halts play and shows the GameOver object when pressed. Pressing it
 * zeroes the velocity and freezes the rotation of the three player rigidbodies. It then calls
 * forceStop on their NewDriving components and disables their driving and tilt scripts. It stops
 * Score and makes it visible, disables the PauseMenu on pause, and switches off tilt input on the
 * twenty AI cars.
 */
using UnityEngine;

public class PauseMenu : MonoBehaviour
{
	public GUISkin	optionsSkin; //options menu gui skin
	public Texture2D img1;
	public Texture2D img2;
	public GameObject 	PlayerScript;
	public GameObject 	PlayerScript2;
	public GameObject 	PlayerScript3;
	public GameObject 	Score;
	public GameObject 	GameOver;
	public GameObject 	pause;
	/// <summary>
	/// These AI car objects must all be assigned and each must carry an AccelerometerInput.
	/// PauseMenu_btn reads these same fields to turn tilt input back on.
	/// </summary>
	public GameObject 	AIcar1;
	public GameObject 	AIcar2;
	public GameObject 	AIcar3;
	public GameObject 	AIcar4;
	public GameObject 	AIcar5;
	public GameObject 	AIcar6;
	public GameObject 	AIcar7;
	public GameObject 	AIcar8;
	public GameObject 	AIcar9;
	public GameObject 	AIcar10;
	public GameObject 	AIcar11;
	public GameObject 	AIcar12;
	public GameObject 	AIcar13;
	public GameObject 	AIcar14;
	public GameObject 	AIcar15;
	public GameObject 	AIcar16;
	public GameObject 	AIcar17;
	public GameObject 	AIcar18;
	public GameObject 	AIcar19;
	public GameObject 	AIcar20;
	
	void OnGUI()
	{
		
		GUI.skin = optionsSkin;  

		// The button is 75 by 75 and is placed relative to the screen center. On a 1280 by 720
		// screen its top-left corner is at (240, 540).
		if (GUI.Button(new Rect(Screen.width / 2 - 400, Screen.height / 2 + 180  , 75, 75), img1))
		  {
			GameOver.active=true;

			// Clearing velocity stops a moving car at once. Disabling its scripts alone would
			// leave its rigidbody coasting.
			PlayerScript.rigidbody.velocity = Vector3.zero; 
			PlayerScript.rigidbody.freezeRotation = true; 
			
			PlayerScript2.rigidbody.velocity = Vector3.zero; 
			PlayerScript2.rigidbody.freezeRotation = true; 
			
			PlayerScript3.rigidbody.velocity = Vector3.zero; 
			PlayerScript3.rigidbody.freezeRotation = true; 
			
			// forceStop is called while NewDriving is still enabled; the component is disabled
			// only afterwards.
			PlayerScript.GetComponent<NewDriving> ().forceStop ();
			PlayerScript2.GetComponent<NewDriving> ().forceStop ();
			PlayerScript3.GetComponent<NewDriving> ().forceStop ();
			
			PlayerScript.GetComponent<NewDriving> ().enabled = false;
			PlayerScript2.GetComponent<NewDriving> ().enabled = false;
			PlayerScript3.GetComponent<NewDriving> ().enabled = false;
			PlayerScript.GetComponent<AccelerometerInput> ().enabled = false;
			PlayerScript2.GetComponent<AccelerometerInput> ().enabled = false;
			PlayerScript3.GetComponent<AccelerometerInput> ().enabled = false;
			Score.SendMessage("stopScoreUpdate");
			Score.active=true;
			// A disabled PauseMenu no longer runs OnGUI, so this button disappears until
			// PauseMenu_btn re-enables the component.
			pause.GetComponent<PauseMenu> ().enabled = false;
			
			AIcar1.GetComponent<AccelerometerInput> ().enabled = false;
			AIcar2.GetComponent<AccelerometerInput> ().enabled = false;
			AIcar3.GetComponent<AccelerometerInput> ().enabled = false;
			AIcar4.GetComponent<AccelerometerInput> ().enabled = false;
			AIcar5.GetComponent<AccelerometerInput> ().enabled = false;
			AIcar6.GetComponent<AccelerometerInput> ().enabled = false;
			AIcar7.GetComponent<AccelerometerInput> ().enabled = false;
			AIcar8.GetComponent<AccelerometerInput> ().enabled = false;
			AIcar9.GetComponent<AccelerometerInput> ().enabled = false;
			AIcar10.GetComponent<AccelerometerInput> ().enabled = false;
			AIcar11.GetComponent<AccelerometerInput> ().enabled = false;
			AIcar12.GetComponent<AccelerometerInput> ().enabled = false;
			AIcar13.GetComponent<AccelerometerInput> ().enabled = false;
			AIcar14.GetComponent<AccelerometerInput> ().enabled = false;
			AIcar15.GetComponent<AccelerometerInput> ().enabled = false;
			AIcar16.GetComponent<AccelerometerInput> ().enabled = false;
			AIcar17.GetComponent<AccelerometerInput> ().enabled = false;
			AIcar18.GetComponent<AccelerometerInput> ().enabled = false;
			AIcar19.GetComponent<AccelerometerInput> ().enabled = false;
			AIcar20.GetComponent<AccelerometerInput> ().enabled = false;
			

		  }
	}
}
