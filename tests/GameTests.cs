// Tests of the game's scripts, run through the example's host as it joins them.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// All tests share the static scene, Input, Time and Application; xUnit builds a new instance per
/// test, so the constructor resets what tests change, and Host.Open or Host.Level clears the scene
/// and loadedLevelName.
/// </summary>
public class GameTests {
	
	public GameTests () {
		Time.deltaTime = 0.02f;
		Input.tap = false;
		Input.acceleration = Vector3.zero;
		Application.quit = false;
	}
	
	/// <summary>
	/// Console output goes into a fresh writer and is not restored, so the result holds the draw
	/// lines and level loads that the action printed.
	/// </summary>
	static string Printed (Action action) {
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		action();
		return output.ToString();
	}
	
	// Nothing loads while the level is part streamed; what loads once it is whole is returned.
	static string LoadedOnceStreamed (string level) {
		// 0.99 shows that anything short of fully streamed loads nothing; the streamed dictionary
		// is static, so each level's entry is set here first.
		Application.streamed[level] = 0.99f;
		Host.Frames(1);
		Assert.Null(Application.loadedLevelName);
		Application.streamed[level] = 1;
		Host.Frames(1);
		return Application.loadedLevelName;
	}
	
	[Fact]
	public void MainLoadScreenLoadsWorningOnceStreamed () {
		Host.Open<MainLoadScreen>();
		Assert.Equal("worning", LoadedOnceStreamed("MainLoadScreen"));
	}
	
	[Fact]
	public void LevelLoadScreenLoadsLevelOnceStreamed () {
		Host.Open<LevelLoadScreen>();
		Assert.Equal("Level", LoadedOnceStreamed("LoadScreen"));
	}
	
	[Fact]
	public void HomeButtonLoadsStartMenuOnlyWhenHit () {
		Host.Open<Home>();
		// A click calls OnGUI directly with no frame first; (254, 150) must miss the Home button
		// and (255, 135) must hit it.
		Host.Click(254, 150);
		Assert.Null(Application.loadedLevelName);
		Host.Click(255, 135);
		Assert.Equal("StartMenu", Application.loadedLevelName);
	}
	
	[Fact]
	public void PlayLoadsLevel () {
		Host.Open<Play>();
		string printed = Printed(() => Host.Click(590, 310));
		Assert.Equal("Level", Application.loadedLevelName);
		Assert.Contains("Application loaded", printed);
	}
	
	[Fact]
	public void BackgroundIsDrawnThenMirrored () {
		Host.Open<Normal_Flip_bg>().background = new Texture2D(640, 720) { name = "bg" };
		string printed = Printed(() => Host.Frames(1));
		// The mirror is drawn from the right edge, x 1280, with a width of -640, covering the
		// right half flipped.
		Assert.Contains("texture bg at (0, 0, 640, 720)", printed);
		Assert.Contains("texture bg at (1280, 0, -640, 720)", printed);
	}
	
	[Fact]
	public void RoadSlidesAndRecyclesItsFrontTileOnlyOncePastMinus15 () {
		Host.Level();
		Time.deltaTime = 1;
		Host.Frames(2);
		// The expected values fit three tiles 30 apart that slide 8 per second: on the third frame
		// the front tile, at -16 and so past -15, goes behind the last at 44 + 30 = 74, and all
		// three slide to 6, 36, 66.
		Assert.Equal(new float[] { -16, 14, 44 }, Tiles());
		Host.Frames(1);
		Assert.Equal(new float[] { 6, 36, 66 }, Tiles());
	}
	
	/// <summary>
	/// Tiles come in scene order and each new object is appended, so the ordered check after the
	/// third frame needs the new back tile to be last in the list.
	/// </summary>
	static float[] Tiles () {
		return GameObject.scene.Where(g => g.name == "Road(Clone)").Select(g => g.transform.localPosition.z).ToArray();
	}
	
	[Fact]
	public void CarDrivesFasterAfterATapUntilPauseForcesItToStop () {
		Host.Level();
		GameObject car = Host.Find("PlayerScript");
		// NewDriving keeps x and y of the velocity and sets z to its speed: 10 before the tap, 10
		// + 5 = 15 after it.
		car.rigidbody.velocity = new Vector3(1, 2, 0);
		Host.Frames(1);
		Assert.Equal(new Vector3(1, 2, 10), car.rigidbody.velocity);
		Input.tap = true;
		Host.Frames(1);
		Assert.Equal(15, car.rigidbody.velocity.z);
		Host.Click(240, 540);
		Assert.Equal(0, car.GetComponent<NewDriving>().speed);
	}
	
	[Fact]
	public void TiltMovesTheCarSidewaysUntilDisabled () {
		Host.Level();
		GameObject car = Host.Find("PlayerScript");
		Input.acceleration = new Vector3(0.5f, 0, 0);
		Host.Frames(2);
		// Each frame moves the car 0.5 × 10 × 0.02 = 0.1, which gives 0.2 after two frames,
		// compared to four decimals; the frame loop skips a disabled script, so x holds.
		Assert.Equal(0.2, car.transform.localPosition.x, 4);
		car.GetComponent<AccelerometerInput>().enabled = false;
		Host.Frames(1);
		Assert.Equal(0.2, car.transform.localPosition.x, 4);
	}
	
	[Fact]
	public void ScoreCountsExceptBetweenStopAndResume () {
		Host.Level();
		Score score = Host.Find("Score").GetComponent<Score>();
		Host.Frames(5);
		// Five frames of 0.02 give 0.1; SendMessage reaches the private stop and resume methods
		// through reflection, so five frames between them add nothing.
		Assert.Equal(0.1, score.score, 4);
		Host.Find("Score").SendMessage("stopScoreUpdate");
		Host.Frames(5);
		Assert.Equal(0.1, score.score, 4);
		Host.Find("Score").SendMessage("stopScoreResume");
		Host.Frames(5);
		Assert.Equal(0.2, score.score, 4);
	}
	
	[Fact]
	public void PauseButtonFreezesCarsScoreAndItself () {
		Host.Level();
		Host.Frames(1);
		Host.Click(239, 540);
		Assert.False(Host.Find("GameOver").active);
		Host.Click(240, 540);
		Assert.True(Host.Find("GameOver").active);
		foreach (string name in new string[] { "PlayerScript", "PlayerScript2", "PlayerScript3" }) {
			GameObject car = Host.Find(name);
			Assert.Equal(Vector3.zero, car.rigidbody.velocity);
			Assert.True(car.rigidbody.freezeRotation);
			Assert.False(car.GetComponent<NewDriving>().enabled || car.GetComponent<AccelerometerInput>().enabled);
		}
		Assert.False(Host.Find("pause").GetComponent<PauseMenu>().enabled);
		Assert.False(Host.Find("AIcar20").GetComponent<AccelerometerInput>().enabled);
		Host.Frames(5);
		// The first frame counted 0.02; the five paused frames must add nothing.
		Assert.Equal(0.02, Host.Find("Score").GetComponent<Score>().score, 4);
	}
	
	[Fact]
	public void PausePanelResumesOrLeaves () {
		Host.Level();
		Host.Click(240, 540);
		Host.Click(535, 200);
		Assert.False(Host.Find("GameOver").active);
		Assert.True(Host.Find("PlayerScript3").GetComponent<AccelerometerInput>().enabled);
		Assert.True(Host.Find("PlayerScript3").GetComponent<NewDriving>().enabled);
		Assert.True(Host.Find("AIcar20").GetComponent<AccelerometerInput>().enabled);
		Assert.True(Host.Find("pause").GetComponent<PauseMenu>().enabled);
		Host.Frames(1);
		// No frame ran before the pause, so 0.02 after one frame shows that counting restarted on
		// resume.
		Assert.Equal(0.02, Host.Find("Score").GetComponent<Score>().score, 4);
		Host.Click(240, 540);
		Host.Click(535, 280);
		// Later clicks still reach the panel's buttons, since LoadLevel only records and prints
		// the name.
		Assert.Equal("Tutorial", Application.loadedLevelName);
		Host.Click(535, 360);
		Assert.Equal("StartMenu", Application.loadedLevelName);
		Host.Click(535, 440);
		Assert.True(Application.quit);
	}
	
	[Theory]
	[InlineData("LevelUP", "Level2")]
	[InlineData("LevelUP2", "Level")]
	public void LevelTriggerSwitchesLevelOnlyForThePlayer (string trigger, string level) {
		Host.Level();
		// AIcar objects keep the default tag while the player cars are tagged Player; the AI
		// contact must change nothing.
		Host.Touch(Host.Find(trigger), Host.Find("AIcar1"));
		Assert.Null(Application.loadedLevelName);
		Assert.True(Host.Find("Score").active);
		Host.Touch(Host.Find(trigger), Host.Find("PlayerScript"));
		Assert.Equal(level, Application.loadedLevelName);
		Assert.False(Host.Find("PlayerScript2").GetComponent<NewDriving>().enabled);
		Assert.False(Host.Find("PlayerScript3").GetComponent<AccelerometerInput>().enabled);
		Assert.False(Host.Find("pause").GetComponent<PauseMenu>().enabled);
		Assert.False(Host.Find("Score").active || Host.Find("HighScore").active || Host.Find("HudScore").active);
		Assert.Null(Host.Find(trigger));
		// Making Score active again and running one frame checks that counting stopped and was not
		// just hidden: the score stays 0.
		Host.Find("Score").active = true;
		Host.Frames(1);
		Assert.Equal(0, Host.Find("Score").GetComponent<Score>().score);
	}
	
	[Fact]
	public void HelpSwapsTheTapHintForTheTiltHint () {
		Host.Level();
		Host.Touch(Host.Find("Help"), Host.Find("PlayerScript"));
		Assert.False(Host.Find("taptospeed").active);
		Assert.True(Host.Find("tilt").active && Host.Find("tiltTexture").active);
	}
	
	[Fact]
	public void GameOverTriggerShowsTheGameOverSign () {
		Host.Level();
		Host.Touch(Host.Find("PlayAgain"), Host.Find("PlayerScript"));
		Assert.True(Host.Find("GameOverSign").GetComponent<MeshRenderer>().enabled);
		Assert.Null(Host.Find("PlayAgain"));
	}
	
	[Fact]
	public void PlayAgainMenuLeadsHomeAgainOrOut () {
		Host.Open<PlayAgainbutton>();
		Host.Click(540, 260);
		Assert.Equal("StartMenu", Application.loadedLevelName);
		Host.Click(540, 360);
		Assert.Equal("Level", Application.loadedLevelName);
		Host.Click(540, 460);
		Assert.True(Application.quit);
	}
}
