// Walks once through every job of the game as a player would, and prints what came of each step.
using System;
using UnityEngine;

static class Program {
	
	/// <summary>
	/// Every step runs on shared static state: Host.Open and Host.Level clear the scene and
	/// loadedLevelName, while Input, Application.quit and Application.streamed keep what earlier
	/// steps set.
	/// </summary>
	static void Main () {
		Console.WriteLine("1. Main load screen, streamed half, then whole");
		Host.Open<MainLoadScreen>();
		Stream("MainLoadScreen");
		Console.WriteLine("2. Level load screen, streamed half, then whole");
		Host.Open<LevelLoadScreen>();
		Stream("LoadScreen");
		
		Console.WriteLine("3. Home button: a click beside it, then on it");
		Host.Open<Home>();
		Host.Frames(1);
		Host.Click(100, 100);
		Host.Click(270, 150);
		
		Console.WriteLine("4. Start menu: PLAY over the mirrored background, then a click on PLAY");
		// Screen.width is 1280, so the 640-wide background fills one half and its mirror the
		// other.
		Host.Open<Normal_Flip_bg>().background = new Texture2D(640, 720) { name = "background" };
		new GameObject("Play").AddComponent<Play>();
		Host.Frames(1);
		Host.Click(640, 335);
		
		Console.WriteLine("5. Level: first frame, then two seconds of driving with a tilt of 0.5 and a tap");
		Host.Level();
		Host.Frames(1);
		Show();
		// A tilt of 0.5 moves the car 0.5 × 10 × 0.02 = 0.1 sideways per frame, so the 100 frames
		// from here bring x to 10.
		Input.acceleration = new Vector3(0.5f, 0, 0);
		Input.tap = true;
		Host.Frames(1);
		// The tap lasts one frame, raising speed from 10 to 15; if it stayed on, every later frame
		// would add another 5.
		Input.tap = false;
		Host.Frames(99);
		Show();
		
		Console.WriteLine("6. A click on the pause button, then one second");
		Host.Click(270, 570);
		// Fifty frames of 0.02 make one second, and the paused score should stay at about 2.02,
		// the 101 frames counted so far.
		Host.Frames(50);
		Show();
		Console.WriteLine("7. RESUME, then one second; pause again and TUTORIAL, MENU, EXIT");
		Host.Click(640, 240);
		Host.Frames(50);
		Show();
		// LoadLevel only records and prints the name, so the panel's buttons still answer the
		// clicks that follow.
		Host.Click(270, 570);
		Host.Click(640, 320);
		Host.Click(640, 400);
		Host.Click(640, 480);
		Console.WriteLine("  quit: " + Application.quit);
		
		Console.WriteLine("8. In a new level an AI car, then the player car, enters LevelUP; in another, LevelUP2");
		Host.Level();
		Host.Touch(Host.Find("LevelUP"), Host.Find("AIcar1"));
		// Host.Level cleared loadedLevelName, so "none" here means the AI car loaded nothing.
		Console.WriteLine("  after the AI car: level " + (Application.loadedLevelName ?? "none"));
		Host.Touch(Host.Find("LevelUP"), Host.Find("PlayerScript"));
		Show();
		// A player contact destroys the trigger, so Find returns null and this prints False.
		Console.WriteLine("  trigger left: " + (Host.Find("LevelUP") != null));
		Host.Level();
		GameObject car = Host.Find("PlayerScript");
		Host.Touch(Host.Find("LevelUP2"), car);
		
		Console.WriteLine("9. The player car enters the Help trigger");
		Host.Touch(Host.Find("Help"), car);
		Console.WriteLine("  taptospeed " + Host.Find("taptospeed").active + ", tilt " + Host.Find("tilt").active + ", tiltTexture " + Host.Find("tiltTexture").active);
		Console.WriteLine("10. The player car enters the PlayAgain trigger");
		Host.Touch(Host.Find("PlayAgain"), car);
		Console.WriteLine("  GameOver renderer " + Host.Find("GameOverSign").GetComponent<MeshRenderer>().enabled + ", trigger left: " + (Host.Find("PlayAgain") != null));
		
		Console.WriteLine("11. Play-again menu: Home, PlayAgain, Exit");
		Host.Open<PlayAgainbutton>();
		// The EXIT of step 7 left quit true; resetting it lets the print below show only what this
		// menu's Exit did.
		Application.quit = false;
		Host.Frames(1);
		Host.Click(640, 300);
		Host.Click(640, 400);
		Host.Click(640, 500);
		Console.WriteLine("  quit: " + Application.quit);
	}
	
	static void Stream (string level) {
		Application.streamed[level] = 0.5f;
		Host.Frames(1);
		// Host.Open cleared loadedLevelName, so this shows only what this screen loaded at half,
		// which should be none.
		Console.WriteLine("  at half: level " + (Application.loadedLevelName ?? "none"));
		Application.streamed[level] = 1;
		Host.Frames(1);
	}
	
	// What the level's objects hold now.
	static void Show () {
		GameObject car = Host.Find("PlayerScript");
		Console.Write("  road tiles at z");
		foreach (GameObject g in GameObject.scene) {
			// Road tiles are clones of the prefab, named with "(Clone)"; the prefab was taken out
			// of the scene, so it is not listed.
			if (g.name == "Road(Clone)") Console.Write(" " + g.transform.localPosition.z.ToString("0.##"));
		}
		Console.WriteLine();
		Console.WriteLine("  car at " + car.transform.localPosition + ", velocity " + car.rigidbody.velocity + ", freezeRotation " + car.rigidbody.freezeRotation);
		Console.WriteLine("  car driving " + car.GetComponent<NewDriving>().enabled + " at speed " + car.GetComponent<NewDriving>().speed + ", tilt input " + car.GetComponent<AccelerometerInput>().enabled + "; AI car at " + Host.Find("AIcar1").transform.localPosition + ", tilt input " + Host.Find("AIcar1").GetComponent<AccelerometerInput>().enabled);
		Console.WriteLine("  score " + Host.Find("Score").GetComponent<Score>().score.ToString("0.##") + ", shown " + Host.Find("Score").active + ", HighScore " + Host.Find("HighScore").active + ", HudScore " + Host.Find("HudScore").active);
		Console.WriteLine("  pause panel " + Host.Find("GameOver").active + ", pause button " + Host.Find("pause").GetComponent<PauseMenu>().enabled);
	}
}
