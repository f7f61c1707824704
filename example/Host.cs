// The host's part, which the Unity engine plays in the game: it builds the objects that a scene would hold with the
// scripts of src/ attached and their public fields joined, runs frames, and sends clicks and trigger contacts.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public static class Host {
	
	static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
	
	// A new scene whose first object holds the script T, named after it.
	public static T Open<T> () where T : MonoBehaviour, new() {
		GameObject.scene.Clear();
		Application.loadedLevelName = null;
		return new GameObject(typeof(T).Name).AddComponent<T>();
	}
	
	// The level: objects are named as the fields that hold them, and joined to those fields as the editor does.
	public static void Level () {
		Open<Score>();
		foreach (string name in new string[] { "PlayerScript", "PlayerScript2", "PlayerScript3" }) {
			GameObject car = new GameObject(name);
			car.tag = "Player";
			car.AddComponent<Rigidbody>();
			car.AddComponent<Collider>();
			car.AddComponent<NewDriving>();
			car.AddComponent<AccelerometerInput>();
		}
		for (int i = 1; i <= 20; i++) {
			GameObject ai = new GameObject("AIcar" + i);
			ai.AddComponent<Collider>();
			ai.AddComponent<AccelerometerInput>();
		}
		// The road prefab is an asset, not an object of the scene.
		GameObject road = new GameObject("Road");
		road.transform.localScale = new Vector3(1, 1, 30);
		GameObject.scene.Remove(road);
		new GameObject("Roads").AddComponent<MoveRoads>().prefab = road.transform;
		new GameObject("HighScore");
		new GameObject("HudScore");
		new GameObject("pause").AddComponent<PauseMenu>().img1 = new Texture2D(75, 75) { name = "pause" };
		new GameObject("GameOver").AddComponent<PauseMenu_btn>().gameObject.active = false;
		new GameObject("taptospeed");
		new GameObject("tilt").active = false;
		new GameObject("tiltTexture").active = false;
		new GameObject("Help").AddComponent<Help>();
		new GameObject("LevelUP").AddComponent<LevelUP>();
		new GameObject("LevelUP2").AddComponent<LevelUP2>();
		new GameObject("PlayAgain").AddComponent<PlayAgain>();
		GameObject sign = new GameObject("GameOverSign");
		sign.tag = "GameOver";
		sign.AddComponent<MeshRenderer>().enabled = false;
		foreach (GameObject g in GameObject.scene) {
			foreach (Component c in g.components) {
				foreach (FieldInfo f in c.GetType().GetFields()) {
					if (f.FieldType == typeof(GameObject) && Find(f.Name) != null) f.SetValue(c, Find(f.Name));
				}
			}
		}
	}
	
	public static GameObject Find (string name) {
		return GameObject.scene.Find(g => g.name == name);
	}
	
	// Runs n frames: Start once, then Update, on each enabled script of each active object; then a repaint.
	public static void Frames (int n) {
		for (int i = 0; i < n; i++) {
			foreach (MonoBehaviour b in Scripts()) {
				if (started.Add(b)) Call(b, "Start");
				Call(b, "Update");
			}
		}
		Gui(EventType.Repaint, 0, 0);
	}
	
	public static void Click (float x, float y) {
		Gui(EventType.MouseDown, x, y);
	}
	
	// A car enters a trigger: each script of the trigger gets OnTriggerEnter with the car's collider.
	public static void Touch (GameObject trigger, GameObject car) {
		foreach (Component c in trigger.components.ToArray()) {
			if (c is MonoBehaviour) Call((MonoBehaviour)c, "OnTriggerEnter", car.GetComponent<Collider>());
		}
	}
	
	static void Gui (EventType type, float x, float y) {
		Event.current = new Event { type = type, mousePosition = new Vector2(x, y) };
		foreach (MonoBehaviour b in Scripts()) Call(b, "OnGUI");
	}
	
	static List<MonoBehaviour> Scripts () {
		List<MonoBehaviour> scripts = new List<MonoBehaviour>();
		foreach (GameObject g in GameObject.scene.ToArray()) {
			foreach (Component c in g.components) {
				MonoBehaviour b = c as MonoBehaviour;
				if (g.active && b != null && b.enabled) scripts.Add(b);
			}
		}
		return scripts;
	}
	
	static void Call (MonoBehaviour b, string method, params object[] args) {
		MethodInfo m = b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		if (m != null) m.Invoke(b, args);
	}
}
