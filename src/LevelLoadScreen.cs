/*
 * Each frame, loads scene "Level" once "LoadScreen" is fully streamed.
 */
using UnityEngine;

public class LevelLoadScreen : MonoBehaviour {
	
	void Update () {
		if(Application.GetStreamProgressForLevel("LoadScreen")==1){
			Application.LoadLevel("Level");}
	}
}
