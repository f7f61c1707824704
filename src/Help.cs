/*
 * When a collider tagged Player enters this trigger, hides taptospeed and shows tilt and
 * tiltTexture.
 */
using UnityEngine;

public class Help : MonoBehaviour {

	AudioClip gameover;
	public GameObject taptospeed;
	public GameObject tilt;
	public GameObject tiltTexture;
	
	void  OnTriggerEnter ( Collider info  ){
		
		if (info.tag == "Player") {
			
		taptospeed.active = false;
		tilt.active = true;
		tiltTexture.SetActive(true);
		
		}
	}
}
