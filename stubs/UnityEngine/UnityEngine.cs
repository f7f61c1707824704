// A plain stand-in for the Unity 4 engine (UnityEngine.dll), not the engine: only the members that the scripts of
// src/, the example and the tests call, each doing its plain work. The host's frame loop is the example's.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;

		// A copy of a prefab's object, each component with its field values; the copy's matching component is returned.
		public static Object Instantiate (Object original) {
			Component prefab = (Component)original;
			GameObject copy = new GameObject(prefab.gameObject.name + "(Clone)");
			copy.components.Clear();
			foreach (Component c in prefab.gameObject.components) {
				Component made = (Component)c.MemberwiseClone();
				made.gameObject = copy;
				copy.components.Add(made);
			}
			return copy.components[prefab.gameObject.components.IndexOf(prefab)];
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation) {
			Component made = (Component)Instantiate(original);
			made.transform.localPosition = position;
			return made;
		}

		// A GameObject leaves the scene; a component leaves its object.
		public static void Destroy (Object obj) {
			GameObject g = obj as GameObject;
			if (g != null) {
				GameObject.scene.Remove(g);
			} else {
				((Component)obj).gameObject.components.Remove((Component)obj);
			}
		}
	}

	public class GameObject : Object {
		public static List<GameObject> scene = new List<GameObject>();
		public List<Component> components = new List<Component>();
		public bool active = true;
		public string tag = "Untagged";

		public GameObject (string name) {
			this.name = name;
			AddComponent<Transform>();
			scene.Add(this);
		}

		public Transform transform { get { return GetComponent<Transform>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		public T AddComponent<T> () where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T> () where T : Component {
			foreach (Component c in components) {
				if (c is T) return (T)c;
			}
			return null;
		}

		public void SetActive (bool value) {
			active = value;
		}

		public static GameObject FindWithTag (string tag) {
			return scene.Find(g => g.active && g.tag == tag);
		}

		// Calls the method of that name, public or not, on each script of the object; no receiver is an error.
		public void SendMessage (string methodName) {
			bool received = false;
			foreach (Component c in components.ToArray()) {
				MethodInfo m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (m != null) {
					m.Invoke(c, null);
					received = true;
				}
			}
			if (!received) throw new MissingMethodException("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public string tag { get { return gameObject.tag; } }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour { }
	public class MeshRenderer : Behaviour { }
	public class Collider : Component { }
	public class AudioClip : Object { }
	public class GUISkin : Object { }

	public class Rigidbody : Component {
		public Vector3 velocity;
		public bool freezeRotation;
	}

	public class Transform : Component {
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3(1, 1, 1);

		public void Translate (float x, float y, float z) {
			localPosition = new Vector3(localPosition.x + x, localPosition.y + y, localPosition.z + z);
		}
	}

	public class Texture2D : Object {
		public int width;
		public int height;

		public Texture2D (int width, int height) {
			this.width = width;
			this.height = height;
		}
	}

	public struct Vector3 {
		public static Vector3 zero = new Vector3(0, 0, 0);
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public override string ToString () {
			return string.Format("({0:0.##}, {1:0.##}, {2:0.##})", x, y, z);
		}
	}

	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}
	}

	public struct Quaternion {
		public static Quaternion identity = new Quaternion();
	}

	public struct Rect {
		public float x, y, width, height;

		public Rect (float x, float y, float width, float height) {
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public bool Contains (Vector2 point) {
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}

		public override string ToString () {
			return "(" + x + ", " + y + ", " + width + ", " + height + ")";
		}
	}

	public static class Time {
		public static float deltaTime = 0.02f;
	}

	public static class Screen {
		public static int width = 1280;
		public static int height = 720;
	}

	// The phone's tilt and a tap on the screen, as the host sets them for a frame.
	public static class Input {
		public static Vector3 acceleration;
		public static bool tap;

		public static bool GetMouseButtonDown (int button) {
			return button == 0 && tap;
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine(message);
		}
	}

	public enum EventType { MouseDown, Repaint }

	public class Event {
		public static Event current;
		public EventType type;
		public Vector2 mousePosition;
	}

	// On a mouse-down a button answers whether the point lies in it. The renderer is not rebuilt: on a repaint
	// each call writes a line saying what it draws and where.
	public static class GUI {
		public static GUISkin skin;

		public static bool Button (Rect position, string text) {
			Draw("button \"" + text + "\"", position);
			return Event.current.type == EventType.MouseDown && position.Contains(Event.current.mousePosition);
		}

		public static bool Button (Rect position, Texture2D image) {
			return Button(position, image.name);
		}

		public static void DrawTexture (Rect position, Texture2D image) {
			Draw("texture " + image.name, position);
		}

		public static void Label (Rect position, string text) {
			Draw("label \"" + text + "\"", position);
		}

		static void Draw (string what, Rect position) {
			if (Event.current.type == EventType.Repaint) Console.WriteLine("  draws " + what + " at " + position);
		}
	}

	public static class Application {
		public static string loadedLevelName;
		public static bool quit;
		// How much of each level the host has streamed, from 0 to 1.
		public static Dictionary<string, float> streamed = new Dictionary<string, float>();

		public static void LoadLevel (string name) {
			loadedLevelName = name;
			Console.WriteLine("  loads level " + name);
		}

		public static float GetStreamProgressForLevel (string levelName) {
			float progress;
			streamed.TryGetValue(levelName, out progress);
			return progress;
		}

		public static void Quit () {
			quit = true;
		}
	}
}
