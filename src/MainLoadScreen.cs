/*
 * Each frame, loads scene "worning" once "MainLoadScreen" finishes streaming.
 */
using UnityEngine;

public class MainLoadScreen : MonoBehaviour {
	
	void Update () {
		if(Application.GetStreamProgressForLevel("MainLoadScreen")==1){
			Application.LoadLevel("worning");}
	}
}
