/*
 * Works exactly like LevelUP, except that it loads scene "Level". A Player-tagged collider
 * entering the trigger disables driving and tilt on the three player objects and the PauseMenu on
 * pause, then stops and hides the score objects, loads the scene and destroys itself.
 */
using UnityEngine;

public class LevelUP2 : MonoBehaviour {
	
	public GameObject PlayerScript;
	public GameObject PlayerScript2;
	public GameObject PlayerScript3;
	public GameObject Score;
	public GameObject HighScore;
	public GameObject pause;
	public GameObject HudScore;
	
	void  OnTriggerEnter ( Collider info  )
	{

		if(info.tag == "Player"){
			
			PlayerScript.GetComponent<NewDriving> ().enabled = false;
			PlayerScript2.GetComponent<NewDriving> ().enabled = false;
			PlayerScript3.GetComponent<NewDriving> ().enabled = false;
			PlayerScript.GetComponent<AccelerometerInput> ().enabled = false;
			PlayerScript2.GetComponent<AccelerometerInput> ().enabled = false;
			PlayerScript3.GetComponent<AccelerometerInput> ().enabled = false;
			pause.GetComponent<PauseMenu> ().enabled = false;
			// The order matters: Score gets the stop message while still active, and only then is
			// it hidden.
			Score.SendMessage ("stopScoreUpdate");
			HighScore.SetActive (false);
			Score.SetActive (false);
			HudScore.SetActive(false);
			
			Application.LoadLevel("Level");
			Destroy(gameObject);
		}
		
	}
	
}
