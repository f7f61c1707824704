using UnityEngine;

public class Score : MonoBehaviour {
	
	public float score;
	bool counting = true;
	
	// Update is called once per frame
	void Update () {
		// The score grows with the time played, unless stopScoreUpdate stopped it.
		if (counting) {
			score += Time.deltaTime;
		}
	}
	
	void OnGUI () {
		GUI.Label(new Rect(10, 10, 200, 40), "Score: " + (int)score);
	}
	
	void stopScoreUpdate () {
		counting = false;
	}
	
	void stopScoreResume () {
		counting = true;
	}
}
