using UnityEngine;

//	シーンをまたいで一つだけ残るオブジェクト
public class UniqueObject : MonoBehaviour {

	/// <summary>
	/// The newcomer destroys itself when any other instance exists, so the earliest survives scene
	/// loads.
	/// </summary>
	private void Awake() {
		DontDestroyOnLoad(gameObject);
		foreach(Object found in FindObjectsOfType(typeof(UniqueObject))) {
			UniqueObject unique = found as UniqueObject;
			if (gameObject != unique.gameObject) {
				Destroy(gameObject);
			}
		}
	}
}
