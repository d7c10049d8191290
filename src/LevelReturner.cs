/*
 * Keeps a history of loaded scene names and steps back by sending the previous name to method on
 * sendTo, which by default loads it. The required UniqueObject keeps a single instance across
 * scene loads, so the list survives.
 */
using UnityEngine;
using System.Collections.Generic;

[RequireComponent(typeof(UniqueObject))]
public class LevelReturner : MonoBehaviour {

	public GameObject sendTo;

	public string method = "LoadLevel";

	private List<string> list = new List<string>();

	public static LevelReturner GetLoader() {
		return FindObjectOfType(typeof(LevelReturner)) as LevelReturner;
	}

	void Start() {
		// Appends the current scene unless it is already the last entry, so reloading the same
		// scene does not grow the list.
		if (0 < list.Count) {
			if (list[list.Count - 1] != Application.loadedLevelName) {
				list.Add(Application.loadedLevelName);
			}
		} else {
			list.Add(Application.loadedLevelName);
		}
	}

	void OnLevelWasLoaded() {
		if (0 < list.Count) {
			if (list[list.Count - 1] != Application.loadedLevelName) {
				list.Add(Application.loadedLevelName);
			}
		} else {
			list.Add(Application.loadedLevelName);
		}
	}

	public void Back() {
		// Needs at least two entries. The current scene is dropped and the one before it is sent,
		// e.g. [A, B, C] becomes [A, B] and sends B.
		if (1 < list.Count) {
			list.RemoveAt(list.Count - 1);
			sendTo.SendMessage(method, list[list.Count - 1]);
		}
	}

	public void LoadLevel(string name) {
		Application.LoadLevel(name);
	}
}
