/*
 * On Player contact, shows the GameOver-tagged object's mesh, then destroys this trigger object.
 */
using UnityEngine;

public class PlayAgain : MonoBehaviour {
	
	AudioClip gameover;
	
	void  OnTriggerEnter( Collider info  )
	{
		
		if(info.tag == "Player")
		{
			GameObject.FindWithTag("GameOver").GetComponent<MeshRenderer>().enabled=true;
			Destroy(gameObject);
		}
	}
}
