/*
 * Enabling this component turns on every Behaviour of the objects that carry a positive tag and
 * turns off those with a negative tag; disabling it reverses both. Objects are looked up by tag at
 * each switch.
 */
using UnityEngine;

//	タグで指定したオブジェクトの振る舞いを一斉に切り替える
public class GameSynchroizer : MonoBehaviour {

	public string[] positiveTags;
	public string[] negativeTags;

	private void OnEnable() {
		SetEnabled(positiveTags, true);
		SetEnabled(negativeTags, false);
	}

	private void OnDisable() {
		SetEnabled(positiveTags, false);
		SetEnabled(negativeTags, true);
	}

	private static void SetEnabled(string[] tags, bool value) {
		foreach(string tagName in tags) {
			foreach(GameObject target in GameObject.FindGameObjectsWithTag(tagName)) {
				foreach(Behaviour behaviour in target.GetComponents<Behaviour>()) {
					behaviour.enabled = value;
				}
			}
		}
	}
}
