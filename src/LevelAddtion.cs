/*
 * Loads each listed scene additively on Awake, in list order.
 */
using UnityEngine;

public class LevelAddtion : MonoBehaviour {

	public string[] levels;
	
	void Awake() {
		foreach(string level in levels) {
			Application.LoadLevelAdditive(level);
		}
	}
}
