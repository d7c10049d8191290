// Part of a stand-in for the Unity engine: only what src/ calls, plus the host's knobs. Not Unity itself.
using System;
using System.Collections.Generic;

namespace UnityEngine {
	public class Object {
		public string name;

		// Only components of live, active objects are found.
		public static Object[] FindObjectsOfType(Type type) {
			List<Object> found = new List<Object>();
			foreach (GameObject gameObject in GameObject.scene) {
				if (gameObject.activeSelf) {
					found.AddRange(gameObject.components.FindAll(type.IsInstanceOfType));
				}
			}
			return found.ToArray();
		}

		public static Object FindObjectOfType(Type type) {
			Object[] found = FindObjectsOfType(type);
			return found.Length == 0 ? null : found[0];
		}

		// Takes the object out of the scene at once; its behaviours get OnDisable.
		public static void Destroy(Object obj) {
			GameObject gameObject = (GameObject)obj;
			gameObject.SetActive(false);
			GameObject.scene.Remove(gameObject);
		}

		public static void DontDestroyOnLoad(Object target) {
			((GameObject)target).kept = true;
		}
	}

	public enum SendMessageOptions {
		RequireReceiver,
		DontRequireReceiver
	}
}
