using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state (scene, time, PlayerPrefs) is shared: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts on an empty scene, as a scene file would be loaded.
public abstract class Scene {
	protected Scene() {
		Host.Reset();
	}

	// An object built inactive, so that its fields are set before Awake and OnEnable.
	protected static GameObject Inactive(string name, string tag = null) {
		GameObject gameObject = new GameObject(name);
		gameObject.tag = tag;
		gameObject.SetActive(false);
		return gameObject;
	}

	// A private [SerializeField], set as a scene file sets it.
	protected static void Serialize(object target, string field, object value) {
		target.GetType().GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(target, value);
	}

	protected static string Printed(Action action) {
		TextWriter before = Console.Out;
		StringWriter printed = new StringWriter();
		Console.SetOut(printed);
		try {
			action();
		} finally {
			Console.SetOut(before);
		}
		return printed.ToString();
	}
}

// Records the messages that src/ sends to its object.
public class Recorder : MonoBehaviour {
	public List<string> log = new List<string>();

	private void Log(string message) {
		log.Add(gameObject.name + " " + message);
	}

	private void OnEnable() { Log("OnEnable"); }
	private void OnDisable() { Log("OnDisable"); }
	private void OnHealthChanged(int change) { Log("OnHealthChanged " + change); }
	private void Die() { Log("Die"); }
	private void Win(Team team) { Log("Win " + team.name); }
	private void Lose(Team team) { Log("Lose " + team.name); }
	private void ChangeController(int index) { Log("ChangeController " + index); }
	private void ChangeViewer(int index) { Log("ChangeViewer " + index); }
	private void Init() { Log("Init"); }
	private void Exit() { Log("Exit"); }
	private void Up() { Log("Up"); }
	private void Cancel() { Log("Cancel"); }
	private void AwakeOnServer() { Log("AwakeOnServer"); }
	private void AwakeOnMine() { Log("AwakeOnMine"); }
	private void UpdateOnMine() { Log("UpdateOnMine"); }
	private void OnTriggerEnterOnMine(Collider other) { Log("OnTriggerEnterOnMine " + other.gameObject.name); }
}
