// Part of a stand-in for the Unity engine: only what src/ calls, plus the host's knobs. Not Unity itself.
// Host plays the engine's own part: frames, callbacks with arguments, and a clean scene.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public static class Host {
		private static readonly string[] frameMessages = { "Update", "FixedUpdate", "LateUpdate", "OnGUI" };

		// Keys (KeyCode) and buttons (names) in down are down for this frame only.
		public static void Frame(params object[] down) {
			Input.down = new HashSet<object>(down);
			Time.time += Time.deltaTime;
			foreach (string message in frameMessages) {
				foreach (GameObject gameObject in GameObject.scene.ToArray()) {
					foreach (Behaviour behaviour in gameObject.GetComponents<Behaviour>()) {
						if (!gameObject.activeSelf || !behaviour.enabled) {
							continue;
						}
						if (!behaviour.started) {
							behaviour.started = true;
							GameObject.Call(behaviour, "Start");
						}
						if (gameObject.activeSelf && behaviour.enabled) {
							GameObject.Call(behaviour, message);
						}
					}
				}
			}
			Input.down.Clear();
		}

		// A callback such as OnTriggerEnter or OnSerializeNetworkView, delivered to one object.
		public static void Deliver(GameObject target, string message, params object[] args) {
			target.Send(message, args, SendMessageOptions.DontRequireReceiver);
		}

		public static void Reset() {
			GameObject.scene.Clear();
			PlayerPrefs.prefs.Clear();
			Time.time = 0;
		}
	}

	public static class Time {
		public static float time;
		public static float deltaTime = 0.02f;
	}

	public enum KeyCode {
		UpArrow,
		DownArrow,
		LeftArrow,
		RightArrow,
		Space,
		Escape
	}

	public static class Input {
		internal static HashSet<object> down = new HashSet<object>();

		public static bool GetKeyDown(KeyCode key) {
			return down.Contains(key);
		}

		public static bool GetButtonDown(string buttonName) {
			return down.Contains(buttonName);
		}
	}

	public static class Screen {
		public static int width = 640;
		public static int height = 480;
	}

	public static class Application {
		public static string loadedLevelName { get; private set; }

		// Destroys every object not kept, then tells what remains.
		public static void LoadLevel(string name) {
			Console.WriteLine("LoadLevel " + name);
			foreach (GameObject gameObject in GameObject.scene.ToArray()) {
				if (!gameObject.kept) {
					Object.Destroy(gameObject);
				}
			}
			loadedLevelName = name;
			foreach (GameObject gameObject in GameObject.scene.ToArray()) {
				gameObject.SendMessage("OnLevelWasLoaded", SendMessageOptions.DontRequireReceiver);
			}
		}

		public static void LoadLevelAdditive(string name) {
			Console.WriteLine("LoadLevelAdditive " + name);
		}
	}

	public static class PlayerPrefs {
		internal static Dictionary<string, float> prefs = new Dictionary<string, float>();

		public static float GetFloat(string key) {
			float value;
			prefs.TryGetValue(key, out value);
			return value;
		}

		public static void SetFloat(string key, float value) {
			prefs[key] = value;
		}
	}

	public static class Random {
		private static readonly System.Random random = new System.Random();

		// max is excluded.
		public static int Range(int min, int max) {
			return random.Next(min, max);
		}
	}
}
